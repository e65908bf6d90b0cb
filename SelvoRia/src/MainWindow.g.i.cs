#pragma warning disable 1591

namespace SelvoRia
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.SelvoRiaVtableClasses.SelvoRia_MainWindowWinRTTypeDetails))]
    public sealed partial class MainWindow : global::Microsoft.UI.Xaml.Window, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2501")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.SelvoRiaVtableClasses.SelvoRia_MainWindowWinRTTypeDetails))]
        private partial class MainWindow_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainWindow_Bindings
        {
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 5:
                        this.obj5 = global::WinRT.CastExtensions.As<global::H.NotifyIcon.TaskbarIcon>(target);
                        break;
                    case 7:
                        this.obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 8:
                        this.obj8 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 9:
                        this.obj9 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 10:
                        this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 11:
                        this.obj11 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 12:
                        this.obj12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                        this.bindingsTracking.RegisterTwoWayListener_12(this.obj12);
                    break;
                    case 21:
                        this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 22:
                        this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 23:
                        this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 24:
                        this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton>(target);
                        this.bindingsTracking.RegisterTwoWayListener_24(this.obj24);
                    break;
                    case 25:
                        this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 34:
                        this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 35:
                        this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 36:
                        this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 37:
                        this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 38:
                        this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 39:
                        this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 40:
                        this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 41:
                        this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 42:
                        this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 43:
                        this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 44:
                        this.obj44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_44(this.obj44);
                    break;
                    case 45:
                        this.obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 46:
                        this.obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 47:
                        this.obj47 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 48:
                        this.obj48 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 49:
                        this.obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 50:
                        this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_50(this.obj50);
                    break;
                    case 51:
                        this.obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 52:
                        this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_52(this.obj52);
                    break;
                    case 53:
                        this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_53(this.obj53);
                    break;
                    case 54:
                        this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 55:
                        this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 56:
                        this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_56(this.obj56);
                    break;
                    case 57:
                        this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_57(this.obj57);
                    break;
                    case 58:
                        this.obj58 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                        this.bindingsTracking.RegisterTwoWayListener_58(this.obj58);
                    break;
                    case 59:
                        this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 60:
                        this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 61:
                        this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 62:
                        this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 63:
                        this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 64:
                        this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 65:
                        this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 66:
                        this.obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 67:
                        this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 68:
                        this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 69:
                        this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 70:
                        this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 71:
                        this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 72:
                        this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 73:
                        this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 74:
                        this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                        this.bindingsTracking.RegisterTwoWayListener_74(this.obj74);
                    break;
                    case 75:
                        this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                        break;
                    case 76:
                        this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 77:
                        this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 78:
                        this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 79:
                        this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 80:
                        this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 81:
                        this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 82:
                        this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 83:
                        this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                        break;
                    case 84:
                        this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 87:
                        this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 88:
                        this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 89:
                        this.obj89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 93:
                        this.obj93 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 94:
                        this.obj94 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_94(this.obj94);
                    break;
                    case 95:
                        this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.PasswordBox>(target);
                        break;
                    case 96:
                        this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 97:
                        this.obj97 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 98:
                        this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 99:
                        this.obj99 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 100:
                        this.obj100 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                        break;
                    case 101:
                        this.obj101 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2501")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::SelvoRia.MainWindow>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void Activated(global::System.Object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }

            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }
            
            // Update all of the generated bindings.
            private void Update_(global::SelvoRia.MainWindow obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_ShowFromTrayCommand(obj.ShowFromTrayCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm(obj.Vm, phase);
                    }
                }
            }
            // Update methods for each path node used in binding steps.
            private void Update_ShowFromTrayCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_H_NotifyIcon_TaskbarIcon_LeftClickCommand(this.obj5, obj, null);
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_MenuFlyoutItem_Command(this.obj100, obj, null);
                }
            }
            private void Update_Vm(global::SelvoRia.ViewModels.MainViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Vm(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_LoginVisibility(obj.LoginVisibility, phase);
                        this.Update_Vm_MainVisibility(obj.MainVisibility, phase);
                        this.Update_Vm_AdvancedVisibility(obj.AdvancedVisibility, phase);
                        this.Update_Vm_ConnectionHelperVisibility(obj.ConnectionHelperVisibility, phase);
                        this.Update_Vm_ServerSelectVisibility(obj.ServerSelectVisibility, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Servers(obj.Servers, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_SelectedServer(obj.SelectedServer, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_CloseServerSelectCommand(obj.CloseServerSelectCommand, phase);
                        this.Update_Vm_Text(obj.Text, phase);
                        this.Update_Vm_RefreshServersCommand(obj.RefreshServersCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_SortByPing(obj.SortByPing, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_DiagnosticRows(obj.DiagnosticRows, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IsDiagnosticsRunning(obj.IsDiagnosticsRunning, phase);
                        this.Update_Vm_RecommendationText(obj.RecommendationText, phase);
                        this.Update_Vm_HasRecommendation(obj.HasRecommendation, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_UseRecommendedProtocolCommand(obj.UseRecommendedProtocolCommand, phase);
                        this.Update_Vm_CloseConnectionHelperCommand(obj.CloseConnectionHelperCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IsDiagnosticsNotRunning(obj.IsDiagnosticsNotRunning, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_RunDiagnosticsCommand(obj.RunDiagnosticsCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IpBypassRoutes(obj.IpBypassRoutes, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_ResetIpBypassCommand(obj.ResetIpBypassCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IsBlockListDownloading(obj.IsBlockListDownloading, phase);
                        this.Update_Vm_BlockListStatus(obj.BlockListStatus, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_BlockListImportModes(obj.BlockListImportModes, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_SelectedBlockListImportMode(obj.SelectedBlockListImportMode, phase);
                        this.Update_Vm_IsBlockListNotDownloading(obj.IsBlockListNotDownloading, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_DownloadCountryBlockListCommand(obj.DownloadCountryBlockListCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_BlockListProviders(obj.BlockListProviders, phase);
                        this.Update_Vm_SelectedBlockListProvider(obj.SelectedBlockListProvider, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Countries(obj.Countries, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_SelectedCountry(obj.SelectedCountry, phase);
                        this.Update_Vm_TlsHttpsHostSpoof(obj.TlsHttpsHostSpoof, phase);
                        this.Update_Vm_TlsSmtpHostSpoof(obj.TlsSmtpHostSpoof, phase);
                        this.Update_Vm_AutoReconnect(obj.AutoReconnect, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_OpenConnectionHelperCommand(obj.OpenConnectionHelperCommand, phase);
                        this.Update_Vm_CloseAdvancedCommand(obj.CloseAdvancedCommand, phase);
                        this.Update_Vm_AppVersionText(obj.AppVersionText, phase);
                        this.Update_Vm_OpenServerSelectCommand(obj.OpenServerSelectCommand, phase);
                        this.Update_Vm_OpenAdvancedCommand(obj.OpenAdvancedCommand, phase);
                        this.Update_Vm_LogoutCommand(obj.LogoutCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_RemoteDns(obj.RemoteDns, phase);
                        this.Update_Vm_SelectedServerFlag(obj.SelectedServerFlag, phase);
                        this.Update_Vm_SelectedServerName(obj.SelectedServerName, phase);
                        this.Update_Vm_IsIpSecEnabled(obj.IsIpSecEnabled, phase);
                        this.Update_Vm_IsFlowTcpEnabled(obj.IsFlowTcpEnabled, phase);
                        this.Update_Vm_IsWireGuardEnabled(obj.IsWireGuardEnabled, phase);
                        this.Update_Vm_IsOpenVpnEnabled(obj.IsOpenVpnEnabled, phase);
                        this.Update_Vm_IsTlsHttpsEnabled(obj.IsTlsHttpsEnabled, phase);
                        this.Update_Vm_IsTlsSmtpEnabled(obj.IsTlsSmtpEnabled, phase);
                        this.Update_Vm_StatusText(obj.StatusText, phase);
                        this.Update_Vm_IsTransitioning(obj.IsTransitioning, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_ToggleConnectCommand(obj.ToggleConnectCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IsConnectActionEnabled(obj.IsConnectActionEnabled, phase);
                        this.Update_Vm_ConnectLabel(obj.ConnectLabel, phase);
                        this.Update_Vm_Email(obj.Email, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_LoginCommand(obj.LoginCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_IsNotBusy(obj.IsNotBusy, phase);
                        this.Update_Vm_LoginStatusText(obj.LoginStatusText, phase);
                        this.Update_Vm_IsBusy(obj.IsBusy, phase);
                    }
                }
            }
            private void Update_Vm_LoginVisibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj7, obj);
                }
            }
            private void Update_Vm_MainVisibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj8, obj);
                }
            }
            private void Update_Vm_AdvancedVisibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj9, obj);
                }
            }
            private void Update_Vm_ConnectionHelperVisibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj10, obj);
                }
            }
            private void Update_Vm_ServerSelectVisibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj11, obj);
                }
            }
            private void Update_Vm_Servers(global::System.Collections.ObjectModel.ObservableCollection<global::SelvoRia.ViewModels.ServerItem> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj12, obj, null);
                }
            }
            private void Update_Vm_SelectedServer(global::SelvoRia.ViewModels.ServerItem obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Vm_SelectedServer(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj12, obj, null);
                }
            }
            private void Update_Vm_CloseServerSelectCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj21, obj, null);
                }
            }
            private void Update_Vm_Text(global::SelvoRia.Services.LocalizedText obj, int phase)
            {
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Vm_Text_Back(obj.Back, phase);
                        this.Update_Vm_Text_SelectServer(obj.SelectServer, phase);
                        this.Update_Vm_Text_RefreshServers(obj.RefreshServers, phase);
                        this.Update_Vm_Text_SortByPing(obj.SortByPing, phase);
                        this.Update_Vm_Text_UseRecommended(obj.UseRecommended, phase);
                        this.Update_Vm_Text_RunTests(obj.RunTests, phase);
                        this.Update_Vm_Text_ConnectionHelper(obj.ConnectionHelper, phase);
                        this.Update_Vm_Text_ConnectionHelperHelper(obj.ConnectionHelperHelper, phase);
                        this.Update_Vm_Text_IpBypass(obj.IpBypass, phase);
                        this.Update_Vm_Text_IpBypassHelper(obj.IpBypassHelper, phase);
                        this.Update_Vm_Text_IpBypassPlaceholder(obj.IpBypassPlaceholder, phase);
                        this.Update_Vm_Text_DataProviders(obj.DataProviders, phase);
                        this.Update_Vm_Text_ChangesApplyNextConnection(obj.ChangesApplyNextConnection, phase);
                        this.Update_Vm_Text_Reset(obj.Reset, phase);
                        this.Update_Vm_Text_ImportMode(obj.ImportMode, phase);
                        this.Update_Vm_Text_DownloadBlockList(obj.DownloadBlockList, phase);
                        this.Update_Vm_Text_BlockListSource(obj.BlockListSource, phase);
                        this.Update_Vm_Text_Country(obj.Country, phase);
                        this.Update_Vm_Text_TlsSpoof(obj.TlsSpoof, phase);
                        this.Update_Vm_Text_TlsSpoofHelper(obj.TlsSpoofHelper, phase);
                        this.Update_Vm_Text_TlsHttpsSpoof(obj.TlsHttpsSpoof, phase);
                        this.Update_Vm_Text_TlsSmtpSpoof(obj.TlsSmtpSpoof, phase);
                        this.Update_Vm_Text_AutoReconnect(obj.AutoReconnect, phase);
                        this.Update_Vm_Text_AutoReconnectHelper(obj.AutoReconnectHelper, phase);
                        this.Update_Vm_Text_TestConnection(obj.TestConnection, phase);
                        this.Update_Vm_Text_AdvancedSettings(obj.AdvancedSettings, phase);
                        this.Update_Vm_Text_AdvancedSettingsHelper(obj.AdvancedSettingsHelper, phase);
                        this.Update_Vm_Text_LogOut(obj.LogOut, phase);
                        this.Update_Vm_Text_Logout(obj.Logout, phase);
                        this.Update_Vm_Text_Advanced(obj.Advanced, phase);
                        this.Update_Vm_Text_RemoteDns(obj.RemoteDns, phase);
                        this.Update_Vm_Text_ServerLocation(obj.ServerLocation, phase);
                        this.Update_Vm_Text_ProtocolIpSec(obj.ProtocolIpSec, phase);
                        this.Update_Vm_Text_ProtocolFlowTcp(obj.ProtocolFlowTcp, phase);
                        this.Update_Vm_Text_ProtocolWireGuard(obj.ProtocolWireGuard, phase);
                        this.Update_Vm_Text_ProtocolOpenVpn(obj.ProtocolOpenVpn, phase);
                        this.Update_Vm_Text_ProtocolTlsHttps(obj.ProtocolTlsHttps, phase);
                        this.Update_Vm_Text_ProtocolTlsSmtp(obj.ProtocolTlsSmtp, phase);
                        this.Update_Vm_Text_SignInToConnect(obj.SignInToConnect, phase);
                        this.Update_Vm_Text_Email(obj.Email, phase);
                        this.Update_Vm_Text_EmailPlaceholder(obj.EmailPlaceholder, phase);
                        this.Update_Vm_Text_Password(obj.Password, phase);
                        this.Update_Vm_Text_Login(obj.Login, phase);
                        this.Update_Vm_Text_SignUp(obj.SignUp, phase);
                        this.Update_Vm_Text_OpenSelvoRia(obj.OpenSelvoRia, phase);
                        this.Update_Vm_Text_Exit(obj.Exit, phase);
                    }
                }
            }
            private void Update_Vm_Text_Back(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj21, obj, null);
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj37, obj, null);
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj64, obj, null);
                }
            }
            private void Update_Vm_Text_SelectServer(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj22, obj, null);
                }
            }
            private void Update_Vm_Text_RefreshServers(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj23, obj, null);
                }
            }
            private void Update_Vm_RefreshServersCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj23, obj, null);
                }
            }
            private void Update_Vm_Text_SortByPing(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj24, obj, null);
                }
            }
            private void Update_Vm_SortByPing(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj24, obj, null);
                }
            }
            private void Update_Vm_DiagnosticRows(global::System.Collections.ObjectModel.ObservableCollection<global::SelvoRia.ViewModels.DiagnosticRow> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj25, obj, null);
                }
            }
            private void Update_Vm_IsDiagnosticsRunning(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj34, obj);
                }
            }
            private void Update_Vm_RecommendationText(string obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj35, obj, null);
                }
            }
        }
    }
}


#pragma warning restore 1591
