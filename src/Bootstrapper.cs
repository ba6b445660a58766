internal sealed class Bootstrapper {
    public static PolicyHost Runtime;

    public Bootstrapper() {
    }

    static Bootstrapper() {
        Initialize();
    }

    private static void Initialize() {
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "124", null);
    }
}
