namespace LanteNo.WebReferenceSageCRM {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/type")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(aresource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(crmfield))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(recordfield))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(crmrecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(aisid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(users))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uomfamily))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(quoteitems))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(productfamily))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pricinglist))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pricing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(phone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderitems))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(opportunityitem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(newproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(email))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(currency))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(comm_link))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(address))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(quotes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(person))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orders))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(multiselectfield))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(opportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lead))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(company))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(communication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cases))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(idbase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(crmid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(aresourceid))]
    public abstract class ewarebase {
    }
}
