using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace ProjectSecurity{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/webservices")]
    public enum KeyStatus {
        
        Individual,
        
        Blacklisted,
        
        Enterprise,
        
        Unassigned,
        
        Invalid,
        
        LocalOnly,
        
        Unknown,
        
        MaxUsed,
        
        InUse,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AuthenticateKeyCompletedEventHandler(object sender, AuthenticateKeyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetKeyInformationCompletedEventHandler(object sender, GetKeyInformationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetLatestNewsCompletedEventHandler(object sender, GetLatestNewsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetLatestVersionCompletedEventHandler(object sender, GetLatestVersionCompletedEventArgs e);
    
}
