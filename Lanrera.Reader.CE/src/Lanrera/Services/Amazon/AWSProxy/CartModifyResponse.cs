namespace Lanrera.Services.Amazon.AWSProxy {
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
  [System.ComponentModel.LicenseProviderAttribute(typeof(en0y6vEEbMtebU3DkWd.eLh2mQEDbGCJpZPFDDD))]
  public class CartModifyResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
    private OperationRequest operationRequestField;
    
    private Cart[] cartField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public OperationRequest OperationRequest {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.operationRequestField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.operationRequestField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189798));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Cart", Order=1)]
    public Cart[] Cart {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.cartField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.cartField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189834));
      }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected void RaisePropertyChanged(string propertyName) {
      System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if ((propertyChanged != null)) {
        propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CartModifyResponse() {
      System.ComponentModel.LicenseManager.Validate(typeof(CartModifyResponse));
      e3kin1FnUdVwRGdlkI.eVVmjM59bnqsNLT2cL.vGP0PNhzKnM94();
    }
  }
}
