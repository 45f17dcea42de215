/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemCompletedEventHandler(object sender, FlagCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemProgressEventHandler(object sender, ResultCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void ItemErrorEventHandler(object sender, StatusCompletedEventArgs e);
