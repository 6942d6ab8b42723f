using System;
using System.Collections.Generic;

namespace ObriZa.eBoekhouden
{
  public class eBoekhoudenAdministratie
    {
      private Guid gidField;
      private string administratienaamField;

      public Guid Id
      {
        get
        {
          return this.gidField;
        }
        set
        {
          this.gidField = value;
        }
      }

      public string Administratienaam
      {
          get
          {
              return this.administratienaamField;
          }
          set
          {
              this.administratienaamField = value;
          }
      }

      private int startField;

      public int Startmaand
      {
        get
        {
          return this.startField;
        }
        set
        {
          this.startField = value;
        }
      }


      private int startdagField;

      public int Startdag
      {
        get
        {
          return this.startdagField;
        }
        set
        {
          this.startdagField = value;
        }
      }
    }
  }

namespace ObriZa.EBoekhoudenServices
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.Runtime.Serialization.DataContractAttribute(Name = "cResultGetAdministraties", Namespace = "http://www.e-boekhouden.nl/soap")]
  [System.SerializableAttribute()]
  public class cResultGetAdministraties : object, System.Runtime.Serialization.IExtensibleDataObject
  {

      [System.NonSerializedAttribute()]
      private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

      private ObriZa.EBoekhoudenServices.cError ErrorMsgField;

      private ObriZa.EBoekhoudenServices.ArrayOfCAdministratie AdministratiesField;

      public System.Runtime.Serialization.ExtensionDataObject ExtensionData
      {
          get
          {
              return this.extensionDataField;
          }
          set
          {
              this.extensionDataField = value;
          }
      }

      [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
      public ObriZa.EBoekhoudenServices.cError ErrorMsg
      {
          get
          {
              return this.ErrorMsgField;
          }
          set
          {
              this.ErrorMsgField = value;
          }
      }

      [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
      public ObriZa.EBoekhoudenServices.ArrayOfCAdministratie Administraties
      {
          get
          {
              return this.AdministratiesField;
          }
          set
          {
              this.AdministratiesField = value;
          }
      }
  }


  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.Runtime.Serialization.DataContractAttribute(Name = "cError", Namespace = "http://www.e-boekhouden.nl/soap")]
  [System.SerializableAttribute()]
  public class cError : object, System.Runtime.Serialization.IExtensibleDataObject
  {

      [System.NonSerializedAttribute()]
      private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

      private string LastErrorCodeField;

      private string LastErrorDescriptionField;

      public System.Runtime.Serialization.ExtensionDataObject ExtensionData
      {
          get
          {
              return this.extensionDataField;
          }
          set
          {
              this.extensionDataField = value;
          }
      }

      [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
      public string LastErrorCode
      {
          get
          {
              return this.LastErrorCodeField;
          }
          set
          {
              this.LastErrorCodeField = value;
          }
      }

      [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
      public string LastErrorDescription
      {
          get
          {
              return this.LastErrorDescriptionField;
          }
          set
          {
              this.LastErrorDescriptionField = value;
          }
      }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfCAdministratie", Namespace = "http://www.e-boekhouden.nl/soap", ItemName = "cAdministratie")]
  [System.SerializableAttribute()]
  public class ArrayOfCAdministratie : System.Collections.Generic.List<cAdministratie>
  {
  }


}
