// Stand-in for MaterialDesignThemes' snackbar queue interface, which NuGet does not serve here.
// Only the members this program calls.
using System;

namespace MaterialDesignThemes.Wpf
{
    public interface ISnackbarMessageQueue
    {
        void Enqueue(object content);

        void Enqueue(object content, object? actionContent, Action<object?>? actionHandler, object? actionArgument, bool promote, bool neverConsiderDuplicate, TimeSpan? durationOverride);
    }
}
