namespace SelvoRia.ViewModels;

/// <summary>The screen shown once the user is signed in.</summary>
public enum MainScreen
{
    Main,
    ServerSelection,
    Advanced,
    ConnectionHelper,
}

/// <summary>Where one connection-helper row stands.</summary>
public enum DiagnosticRowState
{
    Pending,
    Running,
    Pass,
    Warn,
    Fail,
}
