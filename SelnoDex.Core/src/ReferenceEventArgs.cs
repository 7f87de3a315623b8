/// <summary>
/// Completion arguments of the update service's asynchronous calls, named by the delegates of Reference.cs.
/// </summary>
public class getSoftwareCompletedEventArgs : System.EventArgs { }

public class getAllSoftwareInfoCompletedEventArgs : System.EventArgs { }

public class SendApplogsCompletedEventArgs : System.EventArgs { }

public class getSoftwareUpateInfoCompletedEventArgs : System.EventArgs { }

public class getSoftwareUpateCompletedEventArgs : System.EventArgs { }

public class GetSoftwareFileSizeAndMD5CompletedEventArgs : System.EventArgs { }

public class GetUpdateFileSizeAndMD5CompletedEventArgs : System.EventArgs { }

public class HelloWorldCompletedEventArgs : System.EventArgs { }
