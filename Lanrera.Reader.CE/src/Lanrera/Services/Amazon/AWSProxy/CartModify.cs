namespace Lanrera.Services.Amazon.AWSProxy {
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
  [System.ComponentModel.LicenseProviderAttribute(typeof(en0y6vEEbMtebU3DkWd.eLh2mQEDbGCJpZPFDDD))]
  public class CartModify : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string marketplaceDomainField;
    
    private string aWSAccessKeyIdField;
    
    private string associateTagField;
    
    private string validateField;
    
    private string xMLEscapingField;
    
    private CartModifyRequest sharedField;
    
    private CartModifyRequest[] requestField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string MarketplaceDomain {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.marketplaceDomainField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.marketplaceDomainField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189620));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string AWSAccessKeyId {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.aWSAccessKeyIdField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.aWSAccessKeyIdField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189658));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string AssociateTag {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.associateTagField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.associateTagField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189690));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string Validate {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.validateField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.validateField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189718));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string XMLEscaping {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.xMLEscapingField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.xMLEscapingField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189738));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public CartModifyRequest Shared {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.sharedField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.sharedField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189764));
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Request", Order=6)]
    public CartModifyRequest[] Request {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.requestField;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.requestField = value;
        this.RaisePropertyChanged(eir01Rh6Ngyb5tNdZP.eW4nnWIO6l5MELKW9F.eCXOymRk9(189780));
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
    public CartModify() {
      System.ComponentModel.LicenseManager.Validate(typeof(CartModify));
      e3kin1FnUdVwRGdlkI.eVVmjM59bnqsNLT2cL.vGP0PNhzKnM94();
    }
  }
}
