public sealed class ActivationViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject {
    private static readonly System.Net.Http.HttpClient _httpClient;
    internal readonly ILicenseManager Host;
    private System.Threading.Timer _timer;
    private bool _isEnableUnbindBtn;
    private string _activeCode;
    private bool _isActivating;
    private App.Installer.LicenseStatus _licenseStatus;
    private string _expirationDate;
    private int _remainingRebinds;
    private bool _initialized;
    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    private CommunityToolkit.Mvvm.Input.AsyncRelayCommand _activeCommand;
    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    private CommunityToolkit.Mvvm.Input.AsyncRelayCommand _unbindDeviceCommand;
    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    private CommunityToolkit.Mvvm.Input.RelayCommand _goBuyCommand;

    public ActivationViewModel(ILicenseManager licenseManager) {
        InitializeFields(ref _activeCode, ref _isActivating, ref _expirationDate);
        Initialize(licenseManager);
    }

    static ActivationViewModel() {
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "134", null);
    }

    [System.Runtime.CompilerServices.AsyncStateMachine(typeof(ActivationViewModel.ActivateStateMachine))]
    public System.Threading.Tasks.Task ActivateAsync() {
        object[] args = new object[1];
        args[0] = this;
        return (System.Threading.Tasks.Task)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "114", args);
    }

    public void SetStatus(string message) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = message;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "89", args);
    }

    private void StartTimer() {
        object[] args = new object[1];
        args[0] = this;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "50", args);
    }

    private void StopTimer() {
        object[] args = new object[1];
        args[0] = this;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "50", args);
    }

    private void OnTimerTick(object state) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = state;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "109", args);
    }

    [System.Runtime.CompilerServices.AsyncStateMachine(typeof(ActivationViewModel.UnbindStateMachine))]
    public System.Threading.Tasks.Task UnbindDeviceAsync() {
        object[] args = new object[1];
        args[0] = this;
        return (System.Threading.Tasks.Task)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "40", args);
    }

    public void GoBuy() {
        object[] args = new object[1];
        args[0] = this;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "71", args);
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public bool IsEnableUnbindBtn {
        get {
            return _isEnableUnbindBtn;
        }
        set {
            if (!System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_isEnableUnbindBtn, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs01);
                _isEnableUnbindBtn = value;
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs01);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public string ActiveCode {
        get {
            return _activeCode;
        }
        [System.Diagnostics.CodeAnalysis.MemberNotNull("_activeCode")]
        set {
            if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_activeCode, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs02);
                _activeCode = value;
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs02);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public bool IsActivating {
        get {
            return _isActivating;
        }
        set {
            if (!System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_isActivating, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs03);
                _isActivating = value;
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs03);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public App.Installer.LicenseStatus LicenseStatus {
        get {
            return _licenseStatus;
        }
        set {
            if (!System.Collections.Generic.EqualityComparer<App.Installer.LicenseStatus>.Default.Equals(_licenseStatus, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs04);
                _licenseStatus = value;
                OnLicenseStatusChanged(value);
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs04);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public string ExpirationDate {
        get {
            return _expirationDate;
        }
        [System.Diagnostics.CodeAnalysis.MemberNotNull("_expirationDate")]
        set {
            if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_expirationDate, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs05);
                _expirationDate = value;
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs05);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public int RemainingRebinds {
        get {
            return _remainingRebinds;
        }
        set {
            if (!System.Collections.Generic.EqualityComparer<int>.Default.Equals(_remainingRebinds, value)) {
                OnPropertyChanging(ChangeNames.ChangingArgs06);
                _remainingRebinds = value;
                OnPropertyChanged(PropertyChangedArgsCache.ChangedArgs06);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "8.2.0.0")]
    private void OnLicenseStatusChanged(App.Installer.LicenseStatus value) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = value;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "21", args);
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public CommunityToolkit.Mvvm.Input.IAsyncRelayCommand ActiveCommand {
        get {
            return _activeCommand ?? (_activeCommand = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(new System.Func<System.Threading.Tasks.Task>(this.ActivateAsync)));
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public CommunityToolkit.Mvvm.Input.IAsyncRelayCommand UnbindDeviceCommand {
        get {
            return _unbindDeviceCommand ?? (_unbindDeviceCommand = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(new System.Func<System.Threading.Tasks.Task>(this.UnbindDeviceAsync)));
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.RelayCommandGenerator", "8.2.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public CommunityToolkit.Mvvm.Input.IRelayCommand GoBuyCommand {
        get {
            return _goBuyCommand ?? (_goBuyCommand = new CommunityToolkit.Mvvm.Input.RelayCommand(new System.Action(GoBuy)));
        }
    }

    private void UpdateLicenseInfo() {
        object[] args = new object[1];
        args[0] = this;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "34", args);
    }

    private static void InitializeFields(ref string activeCode, ref bool isActivating, ref string expirationDate) {
        object[] args = new object[3];
        args[0] = activeCode;
        args[1] = isActivating;
        args[2] = expirationDate;
        CallbackHost host = ResourceLoader.GetDispatcher();
        System.IO.Stream stream = ResourceLoader.OpenResourceStream();
        try {
            host.Execute(stream, "`%3Po.4?]Q", args);
        } finally {
            activeCode = (string)args[0];
            isActivating = (bool)args[1];
            expirationDate = (string)args[2];
        }
    }

    private void Initialize(ILicenseManager licenseManager) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = licenseManager;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "17", args);
    }

    private static void StartActivate(ref ActivationViewModel.ActivateStateMachine machine) {
        machine.builder.Start<ActivationViewModel.ActivateStateMachine>(ref machine);
    }

    private static void StartUnbind(ref ActivationViewModel.UnbindStateMachine machine) {
        machine.builder.Start<ActivationViewModel.UnbindStateMachine>(ref machine);
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct ActivateStateMachine : System.Runtime.CompilerServices.IAsyncStateMachine {
        public int state;
        public System.Runtime.CompilerServices.AsyncTaskMethodBuilder builder;
        public ActivationViewModel owner;
        private System.Net.Http.HttpResponseMessage _response;
        private System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage> _responseAwaiter;
        private System.Runtime.CompilerServices.TaskAwaiter<string> _contentAwaiter;

        void System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext() {
            object[] args = new object[1];
            args[0] = this;
            CallbackHost host = ResourceLoader.GetDispatcher();
            System.IO.Stream stream = ResourceLoader.OpenResourceStream();
            try {
                host.Execute(stream, "5", args);
            } finally {
                this = (ActivationViewModel.ActivateStateMachine)args[0];
            }
        }

        [System.Diagnostics.DebuggerHidden]
        void System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(System.Runtime.CompilerServices.IAsyncStateMachine stateMachine) {
            builder.SetStateMachine(stateMachine);
        }

        private static void AwaitResponse(ref System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage> awaiter, ref ActivationViewModel.ActivateStateMachine machine) {
            machine.builder.AwaitUnsafeOnCompleted<System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage>, ActivationViewModel.ActivateStateMachine>(ref awaiter, ref machine);
        }

        private static void AwaitContent(ref System.Runtime.CompilerServices.TaskAwaiter<string> awaiter, ref ActivationViewModel.ActivateStateMachine machine) {
            machine.builder.AwaitUnsafeOnCompleted<System.Runtime.CompilerServices.TaskAwaiter<string>, ActivationViewModel.ActivateStateMachine>(ref awaiter, ref machine);
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct UnbindStateMachine : System.Runtime.CompilerServices.IAsyncStateMachine {
        public int state;
        public System.Runtime.CompilerServices.AsyncTaskMethodBuilder builder;
        public ActivationViewModel owner;
        private System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage> _responseAwaiter;

        void System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext() {
            object[] args = new object[1];
            args[0] = this;
            CallbackHost host = ResourceLoader.GetDispatcher();
            System.IO.Stream stream = ResourceLoader.OpenResourceStream();
            try {
                host.Execute(stream, "5", args);
            } finally {
                this = (ActivationViewModel.UnbindStateMachine)args[0];
            }
        }

        [System.Diagnostics.DebuggerHidden]
        void System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(System.Runtime.CompilerServices.IAsyncStateMachine stateMachine) {
            builder.SetStateMachine(stateMachine);
        }

        private static void AwaitResponse(ref System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage> awaiter, ref ActivationViewModel.UnbindStateMachine machine) {
            machine.builder.AwaitUnsafeOnCompleted<System.Runtime.CompilerServices.TaskAwaiter<System.Net.Http.HttpResponseMessage>, ActivationViewModel.UnbindStateMachine>(ref awaiter, ref machine);
        }
    }
}
