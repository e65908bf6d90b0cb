#pragma warning disable 1591

namespace SelvoRia
{
    partial class MainWindow : global::Microsoft.UI.Xaml.Window, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainWindow_obj15_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IMainWindow_Bindings
        {
            public void ResetTemplate()
            {
                Recycle();
            }

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Grid element = this.obj15.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element is not null)
                            {
                                element.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        this.initialized = true;
                        break;
                    default:
                        break;
                }

                Update_(global::WinRT.CastExtensions.As<global::SelvoRia.ViewModels.ServerItem>(item), 1 << phase);
            }

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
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

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::SelvoRia.ViewModels.ServerItem>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update methods.
            // Either, Update_ (the main Update method) will be called, or one of the Update_<Property> methods
            // will be called.

            private void Update_(global::SelvoRia.ViewModels.ServerItem obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                    {
                        this.Update_FlagImage(obj.FlagImage, phase);

                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Name(obj.Name, phase);

                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                    {
                        this.Update_PingDisplay(obj.PingDisplay, phase);

                        this.Update_PingBrush(obj.PingBrush, phase);

                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_ToggleFavoriteCommand(obj.ToggleFavoriteCommand, phase);

                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                    {
                        this.Update_FavoriteGlyph(obj.FavoriteGlyph, phase);

                        this.Update_FavoriteBrush(obj.FavoriteBrush, phase);

                    }
                }
            }
            private void Update_FlagImage(global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Image_Source(
                        this.obj16,
                        (global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage) obj, null
                    );
                }
            }
            private void Update_Name(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj17,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_PingDisplay(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj18,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_PingBrush(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(
                        this.obj18,
                        (global::Microsoft.UI.Xaml.Media.Brush) obj, null
                    );
                }
            }
            private void Update_ToggleFavoriteCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(
                        this.obj19,
                        (global::CommunityToolkit.Mvvm.Input.IRelayCommand) obj, null
                    );
                }
            }
            private void Update_FavoriteGlyph(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(
                        this.obj20,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_FavoriteBrush(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(
                        this.obj20,
                        (global::Microsoft.UI.Xaml.Media.Brush) obj, null
                    );
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2501")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class MainWindow_obj15_BindingsTracking
            {
                global::System.WeakReference<MainWindow_obj15_Bindings> weakRefToBindingObj; 

                public MainWindow_obj15_BindingsTracking(MainWindow_obj15_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainWindow_obj15_Bindings>(obj);
                }

                public MainWindow_obj15_Bindings TryGetBindingObject()
                {
                    MainWindow_obj15_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                UpdateChildListeners_(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainWindow_obj15_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::SelvoRia.ViewModels.ServerItem data_root = sender as global::SelvoRia.ViewModels.ServerItem;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // Updating all properties
                            if (data_root != null)
                            {
                                bindingObj.Update_FlagImage(data_root.FlagImage, DATA_CHANGED);
                                bindingObj.Update_PingDisplay(data_root.PingDisplay, DATA_CHANGED);
                                bindingObj.Update_PingBrush(data_root.PingBrush, DATA_CHANGED);
                                bindingObj.Update_FavoriteGlyph(data_root.FavoriteGlyph, DATA_CHANGED);
                                bindingObj.Update_FavoriteBrush(data_root.FavoriteBrush, DATA_CHANGED);
                            }
                            return;
                        }
                        switch(propName)
                        {
                            case "FlagImage":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_FlagImage(data_root.FlagImage, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "PingDisplay":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_PingDisplay(data_root.PingDisplay, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "PingBrush":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_PingBrush(data_root.PingBrush, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "FavoriteGlyph":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_FavoriteGlyph(data_root.FavoriteGlyph, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "FavoriteBrush":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_FavoriteBrush(data_root.FavoriteBrush, DATA_CHANGED);

                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                public void UpdateChildListeners_(global::SelvoRia.ViewModels.ServerItem obj)
                {
                    MainWindow_obj15_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObj.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2501")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName(typeof(global::Microsoft.UI.Xaml.IDataTemplateExtension))]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.SelvoRiaVtableClasses.SelvoRia_MainWindow_MainWindow_obj15_BindingsWinRTTypeDetails))]
        private class MainWindow_obj27_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IMainWindow_Bindings
        {
            private global::SelvoRia.ViewModels.DiagnosticRow dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj27;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj29;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj30;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj31;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj32;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj33;

            private MainWindow_obj27_BindingsTracking bindingsTracking;

            public MainWindow_obj27_Bindings()
            {
                this.bindingsTracking = new MainWindow_obj27_BindingsTracking(this);
            }

            // Initialize components

            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 27:
                        this.obj27 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 28:
                        this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 29:
                        this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 30:
                        this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 31:
                        this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 32:
                        this.obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 33:
                        this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2501")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Grid element = this.obj27.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element is not null)
                            {
                                element.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        this.initialized = true;
                        break;
                    default:
                        break;
                }

                Update_(global::WinRT.CastExtensions.As<global::SelvoRia.ViewModels.DiagnosticRow>(item), 1 << phase);
            }

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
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

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::SelvoRia.ViewModels.DiagnosticRow>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update methods.
            // Either, Update_ (the main Update method) will be called, or one of the Update_<Property> methods
            // will be called.

            private void Update_(global::SelvoRia.ViewModels.DiagnosticRow obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                    {
                        this.Update_LatencyDisplay(obj.LatencyDisplay, phase);

                        this.Update_Detail(obj.Detail, phase);

                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Label(obj.Label, phase);

                        this.Update_Transport(obj.Transport, phase);

                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                    {
                        this.Update_IsRunning(obj.IsRunning, phase);

                        this.Update_StatusGlyph(obj.StatusGlyph, phase);

                        this.Update_StatusBrush(obj.StatusBrush, phase);

                    }
                }
            }
            private void Update_LatencyDisplay(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj28,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_Detail(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj29,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_Label(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj30,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_Transport(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(
                        this.obj31,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_IsRunning(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(
                        this.obj32,
                        (global::System.Boolean) obj
                    );
                }
            }
            private void Update_StatusGlyph(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(
                        this.obj33,
                        (global::System.String) obj, null
                    );
                }
            }
            private void Update_StatusBrush(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 <<  0))) != 0)
                {
                    MainWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(
                        this.obj33,
                        (global::Microsoft.UI.Xaml.Media.Brush) obj, null
                    );
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2501")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class MainWindow_obj27_BindingsTracking
            {
                global::System.WeakReference<MainWindow_obj27_Bindings> weakRefToBindingObj; 

                public MainWindow_obj27_BindingsTracking(MainWindow_obj27_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainWindow_obj27_Bindings>(obj);
                }

                public MainWindow_obj27_Bindings TryGetBindingObject()
                {
                    MainWindow_obj27_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                UpdateChildListeners_(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainWindow_obj27_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::SelvoRia.ViewModels.DiagnosticRow data_root = sender as global::SelvoRia.ViewModels.DiagnosticRow;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // Updating all properties
                            if (data_root != null)
                            {
                                bindingObj.Update_LatencyDisplay(data_root.LatencyDisplay, DATA_CHANGED);
                                bindingObj.Update_Detail(data_root.Detail, DATA_CHANGED);
                                bindingObj.Update_IsRunning(data_root.IsRunning, DATA_CHANGED);
                                bindingObj.Update_StatusGlyph(data_root.StatusGlyph, DATA_CHANGED);
                                bindingObj.Update_StatusBrush(data_root.StatusBrush, DATA_CHANGED);
                            }
                            return;
                        }
                        switch(propName)
                        {
                            case "LatencyDisplay":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_LatencyDisplay(data_root.LatencyDisplay, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "Detail":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_Detail(data_root.Detail, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "IsRunning":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_IsRunning(data_root.IsRunning, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "StatusGlyph":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_StatusGlyph(data_root.StatusGlyph, DATA_CHANGED);

                                    }
                                }
                                break;
                            case "StatusBrush":
                                {
                                    if(data_root != null)
                                    {
                                        bindingObj.Update_StatusBrush(data_root.StatusBrush, DATA_CHANGED);

                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                public void UpdateChildListeners_(global::SelvoRia.ViewModels.DiagnosticRow obj)
                {
                    MainWindow_obj27_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObj.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2501")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName(typeof(global::Microsoft.UI.Xaml.Markup.IComponentConnector))]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.SelvoRiaVtableClasses.SelvoRia_MainWindowWinRTTypeDetails))]
        private partial class MainWindow_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IMainWindow_Bindings
        {
            private global::SelvoRia.MainWindow dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            // Fields for each control that has bindings.
            private global::H.NotifyIcon.TaskbarIcon obj5;
            private global::Microsoft.UI.Xaml.Controls.Grid obj7;
            private global::Microsoft.UI.Xaml.Controls.Grid obj8;
            private global::Microsoft.UI.Xaml.Controls.Grid obj9;
            private global::Microsoft.UI.Xaml.Controls.Grid obj10;
            private global::Microsoft.UI.Xaml.Controls.Grid obj11;
            private global::Microsoft.UI.Xaml.Controls.ListView obj12;
            private global::Microsoft.UI.Xaml.Controls.Button obj21;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj22;
            private global::Microsoft.UI.Xaml.Controls.Button obj23;
            private global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj24;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj25;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj34;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj35;
            private global::Microsoft.UI.Xaml.Controls.Button obj36;
            private global::Microsoft.UI.Xaml.Controls.Button obj37;
            private global::Microsoft.UI.Xaml.Controls.Button obj38;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj39;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj40;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj44;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj46;
            private global::Microsoft.UI.Xaml.Controls.Button obj47;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj48;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj49;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj50;
            private global::Microsoft.UI.Xaml.Controls.Button obj51;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj52;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj53;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj56;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj57;
            private global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj58;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj59;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;
            private global::Microsoft.UI.Xaml.Controls.Button obj61;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj63;
            private global::Microsoft.UI.Xaml.Controls.Button obj64;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj65;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj66;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;
            private global::Microsoft.UI.Xaml.Controls.Button obj68;
            private global::Microsoft.UI.Xaml.Controls.Button obj69;
            private global::Microsoft.UI.Xaml.Controls.Button obj70;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj71;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj72;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj73;
            private global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj74;
            private global::Microsoft.UI.Xaml.Controls.Image obj75;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj77;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj78;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj79;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj80;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj81;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj82;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj83;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj84;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj87;
            private global::Microsoft.UI.Xaml.Controls.Button obj88;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj89;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj93;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj94;
            private global::Microsoft.UI.Xaml.Controls.PasswordBox obj95;
            private global::Microsoft.UI.Xaml.Controls.Button obj96;
            private global::Microsoft.UI.Xaml.Controls.Button obj97;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj98;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj99;
            private global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj100;
            private global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj101;

            private MainWindow_obj1_BindingsTracking bindingsTracking;

            public MainWindow_obj1_Bindings()
            {
                this.bindingsTracking = new MainWindow_obj1_BindingsTracking(this);
            }
        }
    }
}
