namespace ExpressThermo2007Pro.activation_server {
    using System.Web.Services;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    public delegate void GetCustomerRegistrationDataCompletedEventHandler(object sender, GetCustomerRegistrationDataCompletedEventArgs e);
}
