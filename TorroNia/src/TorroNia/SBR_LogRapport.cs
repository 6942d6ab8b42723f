namespace TorroNia
{
    using System.Xml.Serialization;

    public class SBR_LogRapport
    {
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.semansys.com/xbrl/log/v1.1/2009-05-31")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.semansys.com/xbrl/log/v1.1/2009-05-31", IsNullable = false)]
        public partial class Report
        {

            private ReportMessage[] itemsField;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Message")]
            public ReportMessage[] Items
            {
                get
                {
                    return this.itemsField;
                }
                set
                {
                    this.itemsField = value;
                }
            }
        }
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.semansys.com/xbrl/log/v1.1/2009-05-31")]
        public partial class ReportMessage
        {

            private string codeField;

            private string typeField;

            private string categoryField;

            private string bodyField;

            private string noteField;

            private ReportMessageAttributes[] attributesField;

            /// <remarks/>
            public string Code
            {
                get
                {
                    return this.codeField;
                }
                set
                {
                    this.codeField = value;
                }
            }

            /// <remarks/>
            public string Type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }

            /// <remarks/>
            public string Category
            {
                get
                {
                    return this.categoryField;
                }
                set
                {
                    this.categoryField = value;
                }
            }

            /// <remarks/>
            public string Body
            {
                get
                {
                    return this.bodyField;
                }
                set
                {
                    this.bodyField = value;
                }
            }

            /// <remarks/>
            public string Note
            {
                get
                {
                    return this.noteField;
                }
                set
                {
                    this.noteField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Attributes")]
            public ReportMessageAttributes[] Attributes
            {
                get
                {
                    return this.attributesField;
                }
                set
                {
                    this.attributesField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.semansys.com/xbrl/log/v1.1/2009-05-31")]
        public partial class ReportMessageAttributes
        {

            private string itemIdField;

            private string objectNameField;

            private string itemImportValueField;

            private string elementIdField;

            private string contextIdField;

            private string unitIdField;

            private string rowIdField;

            private string accountCodeField;

            private string accountNameField;

            private string lineNumberField;

            private string linePositionField;

            private string periodField;

            private string entityCodeField;

            private string entitySchemeField;

            private string elementDataTypeField;

            private string elementDerivedDataTypeField;

            private string sourceRefField;

            private string accountMapRefField;

            private string processTypeField;

            private string scenarioElementField;

            private string scenarioElement_1Field;

            private string unitRefField;

            private string scenarioElement_2Field;

            private string successField;

            /// <remarks/>
            public string itemId
            {
                get
                {
                    return this.itemIdField;
                }
                set
                {
                    this.itemIdField = value;
                }
            }

            /// <remarks/>
            public string ObjectName
            {
                get
                {
                    return this.objectNameField;
                }
                set
                {
                    this.objectNameField = value;
                }
            }

            /// <remarks/>
            public string itemImportValue
            {
                get
                {
                    return this.itemImportValueField;
                }
                set
                {
                    this.itemImportValueField = value;
                }
            }

            /// <remarks/>
            public string elementId
            {
                get
                {
                    return this.elementIdField;
                }
                set
                {
                    this.elementIdField = value;
                }
            }

            /// <remarks/>
            public string contextId
            {
                get
                {
                    return this.contextIdField;
                }
                set
                {
                    this.contextIdField = value;
                }
            }

            /// <remarks/>
            public string unitId
            {
                get
                {
                    return this.unitIdField;
                }
                set
                {
                    this.unitIdField = value;
                }
            }

            /// <remarks/>
            public string rowId
            {
                get
                {
                    return this.rowIdField;
                }
                set
                {
                    this.rowIdField = value;
                }
            }

            /// <remarks/>
            public string accountCode
            {
                get
                {
                    return this.accountCodeField;
                }
                set
                {
                    this.accountCodeField = value;
                }
            }

            /// <remarks/>
            public string accountName
            {
                get
                {
                    return this.accountNameField;
                }
                set
                {
                    this.accountNameField = value;
                }
            }

            /// <remarks/>
            public string lineNumber
            {
                get
                {
                    return this.lineNumberField;
                }
                set
                {
                    this.lineNumberField = value;
                }
            }

            /// <remarks/>
            public string linePosition
            {
                get
                {
                    return this.linePositionField;
                }
                set
                {
                    this.linePositionField = value;
                }
            }

            /// <remarks/>
            public string period
            {
                get
                {
                    return this.periodField;
                }
                set
                {
                    this.periodField = value;
                }
            }

            /// <remarks/>
            public string entityCode
            {
                get
                {
                    return this.entityCodeField;
                }
                set
                {
                    this.entityCodeField = value;
                }
            }

            /// <remarks/>
            public string entityScheme
            {
                get
                {
                    return this.entitySchemeField;
                }
                set
                {
                    this.entitySchemeField = value;
                }
            }

            /// <remarks/>
            public string elementDataType
            {
                get
                {
                    return this.elementDataTypeField;
                }
                set
                {
                    this.elementDataTypeField = value;
                }
            }

            /// <remarks/>
            public string elementDerivedDataType
            {
                get
                {
                    return this.elementDerivedDataTypeField;
                }
                set
                {
                    this.elementDerivedDataTypeField = value;
                }
            }

            /// <remarks/>
            public string sourceRef
            {
                get
                {
                    return this.sourceRefField;
                }
                set
                {
                    this.sourceRefField = value;
                }
            }

            /// <remarks/>
            public string accountMapRef
            {
                get
                {
                    return this.accountMapRefField;
                }
                set
                {
                    this.accountMapRefField = value;
                }
            }

            /// <remarks/>
            public string processType
            {
                get
                {
                    return this.processTypeField;
                }
                set
                {
                    this.processTypeField = value;
                }
            }

            /// <remarks/>
            public string scenarioElement
            {
                get
                {
                    return this.scenarioElementField;
                }
                set
                {
                    this.scenarioElementField = value;
                }
            }

            /// <remarks/>
            public string scenarioElement_1
            {
                get
                {
                    return this.scenarioElement_1Field;
                }
                set
                {
                    this.scenarioElement_1Field = value;
                }
            }

            /// <remarks/>
            public string unitRef
            {
                get
                {
                    return this.unitRefField;
                }
                set
                {
                    this.unitRefField = value;
                }
            }

            /// <remarks/>
            public string scenarioElement_2
            {
                get
                {
                    return this.scenarioElement_2Field;
                }
                set
                {
                    this.scenarioElement_2Field = value;
                }
            }

            /// <remarks/>
            public string success
            {
                get
                {
                    return this.successField;
                }
                set
                {
                    this.successField = value;
                }
            }
        }
    }
}
