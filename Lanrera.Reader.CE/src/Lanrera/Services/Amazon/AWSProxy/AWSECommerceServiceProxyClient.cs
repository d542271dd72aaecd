namespace Lanrera.Services.Amazon.AWSProxy {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ProtectionLicensing.ProtectionLicenseProvider))]
    public class CartGetResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01", Order=0)]
        public Lanrera.Services.Amazon.AWSProxy.CartGetResponse CartGetResponse;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartGetResponse1() {
            System.ComponentModel.LicenseManager.Validate(typeof(CartGetResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartGetResponse1(Lanrera.Services.Amazon.AWSProxy.CartGetResponse CartGetResponse) {
            System.ComponentModel.LicenseManager.Validate(typeof(CartGetResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
            this.CartGetResponse = CartGetResponse;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ProtectionLicensing.ProtectionLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CartAddRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01", Order=0)]
        public Lanrera.Services.Amazon.AWSProxy.CartAdd CartAdd;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartAddRequest1() {
            System.ComponentModel.LicenseManager.Validate(typeof(CartAddRequest1));ProtectionRuntime.RuntimeGuard.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartAddRequest1(Lanrera.Services.Amazon.AWSProxy.CartAdd CartAdd) {
            System.ComponentModel.LicenseManager.Validate(typeof(CartAddRequest1));ProtectionRuntime.RuntimeGuard.Initialize();
            this.CartAdd = CartAdd;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ProtectionLicensing.ProtectionLicenseProvider))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CartAddResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01", Order=0)]
        public Lanrera.Services.Amazon.AWSProxy.CartAddResponse CartAddResponse;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartAddResponse1() {
            System.ComponentModel.LicenseManager.Validate(typeof(CartAddResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartAddResponse1(Lanrera.Services.Amazon.AWSProxy.CartAddResponse CartAddResponse) {
            System.ComponentModel.LicenseManager.Validate(typeof(CartAddResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
            this.CartAddResponse = CartAddResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ProtectionLicensing.ProtectionLicenseProvider))]
    public class CartCreateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01", Order=0)]
        public Lanrera.Services.Amazon.AWSProxy.CartCreate CartCreate;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartCreateRequest1() {
            System.ComponentModel.LicenseManager.Validate(typeof(CartCreateRequest1));ProtectionRuntime.RuntimeGuard.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartCreateRequest1(Lanrera.Services.Amazon.AWSProxy.CartCreate CartCreate) {
            System.ComponentModel.LicenseManager.Validate(typeof(CartCreateRequest1));ProtectionRuntime.RuntimeGuard.Initialize();
            this.CartCreate = CartCreate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ProtectionLicensing.ProtectionLicenseProvider))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CartCreateResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01", Order=0)]
        public Lanrera.Services.Amazon.AWSProxy.CartCreateResponse CartCreateResponse;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartCreateResponse1() {
            System.ComponentModel.LicenseManager.Validate(typeof(CartCreateResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CartCreateResponse1(Lanrera.Services.Amazon.AWSProxy.CartCreateResponse CartCreateResponse) {
            System.ComponentModel.LicenseManager.Validate(typeof(CartCreateResponse1));ProtectionRuntime.RuntimeGuard.Initialize();
            this.CartCreateResponse = CartCreateResponse;
        }
    }
}
