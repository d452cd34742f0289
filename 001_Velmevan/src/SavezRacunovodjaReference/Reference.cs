namespace Velmevan.SavezRacunovodjaReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SavezRacunovodjaReference.ISR")]
    public interface ISR {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISR/vratiPodatkeSR", ReplyAction="http://tempuri.org/ISR/vratiPodatkeSRResponse")]
        string vratiPodatkeSR(string certifikat);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SRClient : System.ServiceModel.ClientBase<ISR>, ISR {
        
        public SRClient() {
        }
        
        public SRClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SRClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SRClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SRClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string vratiPodatkeSR(string certifikat) {
            return base.Channel.vratiPodatkeSR(certifikat);
        }
    }
}
