namespace PokéLAB.Amistades
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RechazarPeticiónAmistadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
