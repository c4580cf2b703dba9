namespace LanteNo.WebReferenceSageCRM {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://tempuri.org/type")]
    public partial class WebService : SoapHttpClientProtocol {
        
        public SessionHeader SessionHeaderValue;
        
        [SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/type", ResponseNamespace="http://tempuri.org/type", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("result")]
        public logonresult logon(string username, string password) {
            object[] results = this.Invoke("logon", new object[] {username, password});
            return ((logonresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/type", ResponseNamespace="http://tempuri.org/type", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("result")]
        public queryidnodateresult queryidnodate(string queryString, string entityname, bool deleted) {
            object[] results = this.Invoke("queryidnodate", new object[] {queryString, entityname, deleted});
            return ((queryidnodateresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/type", ResponseNamespace="http://tempuri.org/type", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("result")]
        public queryentityresult queryentity(int id, string entityname) {
            object[] results = this.Invoke("queryentity", new object[] {id, entityname});
            return ((queryentityresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/type", ResponseNamespace="http://tempuri.org/type", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("result")]
        public queryrecordresult queryrecord(string fieldlist, string queryString, string entityname, string orderby) {
            object[] results = this.Invoke("queryrecord", new object[] {fieldlist, queryString, entityname, orderby});
            return ((queryrecordresult)(results[0]));
        }
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    [XmlRootAttribute(Namespace="http://tempuri.org/type", IsNullable=false)]
    public partial class SessionHeader : SoapHeader {
        public string sessionId;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class logonresult {
        public string sessionid;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class queryidnodateresult {
        [XmlElementAttribute("records")]
        public aisid[] records;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class queryentityresult {
        public ewarebase records;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class queryrecordresult {
        [XmlElementAttribute("records")]
        public crmrecord[] records;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class crmrecord : ewarebase {
        [XmlElementAttribute("records")]
        public recordfield[] records;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class recordfield : ewarebase {
        public string name;
        public string value;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class aisid : ewarebase {
        public int id;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    public partial class phone : ewarebase {
        public int phoneid;
        public string countrycode;
        public string areacode;
        public string number;
        public string type;
    }
    
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class aresource : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class crmfield : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class users : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class uomfamily : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class uom : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class quoteitems : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class productfamily : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class pricinglist : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class pricing : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class orderitems : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class opportunityitem : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class notes : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class newproduct : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class email : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class currency : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class comm_link : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class address : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class quotes : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class person : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class orders : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class multiselectfield : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class opportunity : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class lead : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class company : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class communication : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class cases : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class idbase : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class crmid : ewarebase { }
    [XmlTypeAttribute(Namespace="http://tempuri.org/type")] public partial class aresourceid : ewarebase { }
}
