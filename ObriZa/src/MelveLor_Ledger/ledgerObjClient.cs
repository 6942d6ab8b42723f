#pragma warning disable 1591

namespace ObriZa.MelveLor_Ledger {

    namespace soapfault.details {
        
        /// <summary>
        ///Represents DetailType element from dependent schema
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThrough()]
        [System.Xml.Serialization.XmlSchemaProvider("ExportSchema")]
        [System.Xml.Serialization.XmlRoot(IsNullable=false)]
        public class FaultDetail : System.Xml.Serialization.IXmlSerializable {

            /// <remarks/>
            private static System.Xml.XmlQualifiedName typeName = new System.Xml.XmlQualifiedName("FaultDetail", "urn:soap-fault:details");

            /// <remarks/>
            private System.Xml.XmlNode[] nodesField;

            /// <summary>
            ///Gets or sets the Nodes.
            ///</summary>
            public System.Xml.XmlNode[] Nodes {
                get {
                    return nodesField;
                }
                set {
                    nodesField = value;
                }
            }

            /// <summary>
            ///Xml Serialized from Element.
            ///</summary>
            public void ReadXml(System.Xml.XmlReader reader) {
                nodesField = System.Runtime.Serialization.XmlSerializableServices.ReadNodes(reader);
            }

            /// <summary>
            ///Write FaultDetail to Xml.
            ///</summary>
            public void WriteXml(System.Xml.XmlWriter writer) {
                System.Runtime.Serialization.XmlSerializableServices.WriteNodes(writer, this.Nodes);
            }

            /// <summary>
            ///Get Schema
            ///</summary>
            public System.Xml.Schema.XmlSchema GetSchema() {
                return null;
            }

            /// <summary>
            ///Export Schema
            ///</summary>
            public static System.Xml.XmlQualifiedName ExportSchema(System.Xml.Schema.XmlSchemaSet schemas) {
                System.Runtime.Serialization.XmlSerializableServices.AddDefaultSchema(schemas, typeName);
                return typeName;
            }
        }
    }
}

namespace ObriZa.MelveLor_Ledger {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ledgerObjClient : System.ServiceModel.ClientBase<ledgerObj>, ledgerObj
    {
        
        public ledgerObjClient()
        {
        }
        
        public ledgerObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ledgerObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ledgerObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ledgerObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.assignResponse ledgerObj.assign(ObriZa.MelveLor_Ledger.assignRequest request)
        {
            return base.Channel.assign(request);
        }
        
        public string assign(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext pi_dscontext, out ObriZa.MelveLor_Ledger.po_dscontext po_dscontext, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.assignRequest inValue = new ObriZa.MelveLor_Ledger.assignRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext = pi_dscontext;
            ObriZa.MelveLor_Ledger.assignResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).assign(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.assignResponse> assignAsync(ObriZa.MelveLor_Ledger.assignRequest request)
        {
            return base.Channel.assignAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.createResponse ledgerObj.create(ObriZa.MelveLor_Ledger.createRequest request)
        {
            return base.Channel.create(request);
        }
        
        public string create(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext2 pi_dscontext2, out ObriZa.MelveLor_Ledger.po_dscontext2 po_dscontext2, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.createRequest inValue = new ObriZa.MelveLor_Ledger.createRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext2 = pi_dscontext2;
            ObriZa.MelveLor_Ledger.createResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).create(inValue);
            po_dscontext2 = retVal.po_dscontext2;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.createResponse> createAsync(ObriZa.MelveLor_Ledger.createRequest request)
        {
            return base.Channel.createAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.deleteResponse ledgerObj.delete(ObriZa.MelveLor_Ledger.deleteRequest request)
        {
            return base.Channel.delete(request);
        }
        
        public string delete(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext3 pi_dscontext3, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.deleteRequest inValue = new ObriZa.MelveLor_Ledger.deleteRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext3 = pi_dscontext3;
            ObriZa.MelveLor_Ledger.deleteResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).delete(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.deleteResponse> deleteAsync(ObriZa.MelveLor_Ledger.deleteRequest request)
        {
            return base.Channel.deleteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.updateResponse ledgerObj.update(ObriZa.MelveLor_Ledger.updateRequest request)
        {
            return base.Channel.update(request);
        }
        
        public string update(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext4 pi_dscontext4, out ObriZa.MelveLor_Ledger.po_dscontext po_dscontext, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.updateRequest inValue = new ObriZa.MelveLor_Ledger.updateRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext4 = pi_dscontext4;
            ObriZa.MelveLor_Ledger.updateResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).update(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.updateResponse> updateAsync(ObriZa.MelveLor_Ledger.updateRequest request)
        {
            return base.Channel.updateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.findResponse ledgerObj.find(ObriZa.MelveLor_Ledger.findRequest request)
        {
            return base.Channel.find(request);
        }
        
        public string find(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext5 pi_dscontext5, out ObriZa.MelveLor_Ledger.po_dscontext po_dscontext, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.findRequest inValue = new ObriZa.MelveLor_Ledger.findRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext5 = pi_dscontext5;
            ObriZa.MelveLor_Ledger.findResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).find(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.findResponse> findAsync(ObriZa.MelveLor_Ledger.findRequest request)
        {
            return base.Channel.findAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.searchResponse ledgerObj.search(ObriZa.MelveLor_Ledger.searchRequest request)
        {
            return base.Channel.search(request);
        }
        
        public string search(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext6 pi_dscontext6, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.searchRequest inValue = new ObriZa.MelveLor_Ledger.searchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext6 = pi_dscontext6;
            ObriZa.MelveLor_Ledger.searchResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).search(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.searchResponse> searchAsync(ObriZa.MelveLor_Ledger.searchRequest request)
        {
            return base.Channel.searchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.processResponse ledgerObj.process(ObriZa.MelveLor_Ledger.processRequest request)
        {
            return base.Channel.process(request);
        }
        
        public string process(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext7ItmpLedger[] pi_dscontext7, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.processRequest inValue = new ObriZa.MelveLor_Ledger.processRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ledger.processResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).process(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.processResponse> processAsync(ObriZa.MelveLor_Ledger.processRequest request)
        {
            return base.Channel.processAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.revalueResponse ledgerObj.revalue(ObriZa.MelveLor_Ledger.revalueRequest request)
        {
            return base.Channel.revalue(request);
        }
        
        public string revalue(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext7ItmpLedger[] pi_dscontext7, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.revalueRequest inValue = new ObriZa.MelveLor_Ledger.revalueRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ledger.revalueResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).revalue(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.revalueResponse> revalueAsync(ObriZa.MelveLor_Ledger.revalueRequest request)
        {
            return base.Channel.revalueAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.delmasterResponse ledgerObj.delmaster(ObriZa.MelveLor_Ledger.delmasterRequest request)
        {
            return base.Channel.delmaster(request);
        }
        
        public string delmaster(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext7ItmpLedger[] pi_dscontext7, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.delmasterRequest inValue = new ObriZa.MelveLor_Ledger.delmasterRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ledger.delmasterResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).delmaster(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.delmasterResponse> delmasterAsync(ObriZa.MelveLor_Ledger.delmasterRequest request)
        {
            return base.Channel.delmasterAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.unmatchResponse ledgerObj.unmatch(ObriZa.MelveLor_Ledger.unmatchRequest request)
        {
            return base.Channel.unmatch(request);
        }
        
        public string unmatch(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext7ItmpLedger[] pi_dscontext7, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.unmatchRequest inValue = new ObriZa.MelveLor_Ledger.unmatchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ledger.unmatchResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).unmatch(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.unmatchResponse> unmatchAsync(ObriZa.MelveLor_Ledger.unmatchRequest request)
        {
            return base.Channel.unmatchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ledger.matchResponse ledgerObj.match(ObriZa.MelveLor_Ledger.matchRequest request)
        {
            return base.Channel.match(request);
        }
        
        public string match(string pi_csecurity_data, ObriZa.MelveLor_Ledger.pi_dscontext7ItmpLedger[] pi_dscontext7, out ObriZa.MelveLor_Ledger.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok)
        {
            ObriZa.MelveLor_Ledger.matchRequest inValue = new ObriZa.MelveLor_Ledger.matchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ledger.matchResponse retVal = ((ObriZa.MelveLor_Ledger.ledgerObj)(this)).match(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ledger.matchResponse> matchAsync(ObriZa.MelveLor_Ledger.matchRequest request)
        {
            return base.Channel.matchAsync(request);
        }
    }
}
