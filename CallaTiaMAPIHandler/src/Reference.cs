/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemCompletedEventHandler(object sender, FlagCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemProgressEventHandler(object sender, ResultCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemErrorEventHandler(object sender, StatusCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public partial class FlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    internal FlagCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public partial class ResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    internal ResultCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public partial class StatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    internal StatusCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
    }
}
