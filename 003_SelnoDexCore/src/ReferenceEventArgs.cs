using System;
using System.ComponentModel;

/// <summary>
/// Completion arguments of the update service's asynchronous calls (Reference.cs); the results are untyped.
/// </summary>
public class SoapCompletedEventArgs : AsyncCompletedEventArgs
{
    private readonly object[] results;

    internal SoapCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public object Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return results[0];
        }
    }
}

public class getSoftwareCompletedEventArgs : SoapCompletedEventArgs
{
    internal getSoftwareCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class getAllSoftwareInfoCompletedEventArgs : SoapCompletedEventArgs
{
    internal getAllSoftwareInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class SendApplogsCompletedEventArgs : SoapCompletedEventArgs
{
    internal SendApplogsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class getSoftwareUpateInfoCompletedEventArgs : SoapCompletedEventArgs
{
    internal getSoftwareUpateInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class getSoftwareUpateCompletedEventArgs : SoapCompletedEventArgs
{
    internal getSoftwareUpateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class GetSoftwareFileSizeAndMD5CompletedEventArgs : SoapCompletedEventArgs
{
    internal GetSoftwareFileSizeAndMD5CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class GetUpdateFileSizeAndMD5CompletedEventArgs : SoapCompletedEventArgs
{
    internal GetUpdateFileSizeAndMD5CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}

public class HelloWorldCompletedEventArgs : SoapCompletedEventArgs
{
    internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
}
