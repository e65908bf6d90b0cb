/*
 * Turns connection state and login/screen state into small immutable view records through pure
 * static factories that share no state. One record carries a button label, an activity flag and an
 * enabled flag. The other marks which of four panels to show.
 */
using SelvoRia.Core;

namespace SelvoRia.ViewModels;

public readonly record struct ConnectionUiState(
    string Label,
    bool IsActivityVisible,
    bool IsActionEnabled)
{
    /// <summary>
    /// Any state not listed, such as disconnected, falls to the last arm: connect label, no
    /// activity, action enabled. Only Disconnecting disables the action.
    /// </summary>
    public static ConnectionUiState For(
        ConnectionState state,
        string connect,
        string connecting,
        string disconnect,
        string disconnecting) => state switch
    {
        ConnectionState.Connecting => new ConnectionUiState(connecting, true, true),
        ConnectionState.Connected => new ConnectionUiState(disconnect, false, true),
        ConnectionState.Disconnecting => new ConnectionUiState(disconnecting, true, false),
        _ => new ConnectionUiState(connect, false, true)
    };
}

public readonly record struct MainScreenVisibility(
    bool Main,
    bool ServerSelection,
    bool Advanced,
    bool ConnectionHelper)
{
    public static MainScreenVisibility For(bool isLoggedIn, MainScreen activeScreen)
    {
        // Logged out gives the default record with all four flags false, so no panel shows.
        if (!isLoggedIn)
            return default;

        // Each known screen sets exactly one flag, and an unknown value shows nothing.
        return activeScreen switch
        {
            MainScreen.Main => new MainScreenVisibility(true, false, false, false),
            MainScreen.ServerSelection => new MainScreenVisibility(false, true, false, false),
            MainScreen.Advanced => new MainScreenVisibility(false, false, true, false),
            MainScreen.ConnectionHelper => new MainScreenVisibility(false, false, false, true),
            _ => default
        };
    }
}
