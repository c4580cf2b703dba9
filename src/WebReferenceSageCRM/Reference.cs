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
        
        [SoapDocumentMethodAttribute("")]
        [return: XmlElementAttribute("result")]
        public logonresult logon(string username, string password) {
            object[] results = this.Invoke("logon", new object[] {username, password});
            return ((logonresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("")]
        [return: XmlElementAttribute("result")]
        public queryidnodateresult queryidnodate(string queryString, string entityname, bool deleted) {
            object[] results = this.Invoke("queryidnodate", new object[] {queryString, entityname, deleted});
            return ((queryidnodateresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("")]
        [return: XmlElementAttribute("result")]
        public queryentityresult queryentity(int id, string entityname) {
            object[] results = this.Invoke("queryentity", new object[] {id, entityname});
            return ((queryentityresult)(results[0]));
        }
        
        [SoapHeaderAttribute("SessionHeaderValue")]
        [SoapDocumentMethodAttribute("")]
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
    
    public partial class aresource : ewarebase { }
    public partial class crmfield : ewarebase { }
    public partial class users : ewarebase { }
    public partial class uomfamily : ewarebase { }
    public partial class uom : ewarebase { }
    public partial class quoteitems : ewarebase { }
    public partial class productfamily : ewarebase { }
    public partial class pricinglist : ewarebase { }
    public partial class pricing : ewarebase { }
    public partial class orderitems : ewarebase { }
    public partial class opportunityitem : ewarebase { }
    public partial class notes : ewarebase { }
    public partial class newproduct : ewarebase { }
    public partial class email : ewarebase { }
    public partial class currency : ewarebase { }
    public partial class comm_link : ewarebase { }
    public partial class address : ewarebase { }
    public partial class quotes : ewarebase { }
    public partial class person : ewarebase { }
    public partial class orders : ewarebase { }
    public partial class multiselectfield : ewarebase { }
    public partial class opportunity : ewarebase { }
    public partial class lead : ewarebase { }
    public partial class company : ewarebase { }
    public partial class communication : ewarebase { }
    public partial class cases : ewarebase { }
    public partial class idbase : ewarebase { }
    public partial class crmid : ewarebase { }
    public partial class aresourceid : ewarebase { }
}
