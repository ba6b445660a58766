// Stand-in for MaterialDesignThemes' snackbar queue, which NuGet does not serve here. It shows the
// queued messages one at a time, in order, through CurrentMessage, each for the queue's duration or
// its own, on the given dispatcher; CurrentMessage is null between messages.
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;

namespace MaterialDesignThemes.Wpf
{
    public sealed class SnackbarMessageQueue : ObservableObject, ISnackbarMessageQueue
    {
        private readonly TimeSpan messageDuration;
        private readonly Dispatcher dispatcher;
        private readonly Queue<(object Content, TimeSpan Duration)> pending = new Queue<(object Content, TimeSpan Duration)>();
        private object? currentMessage;

        public SnackbarMessageQueue(TimeSpan messageDuration, Dispatcher dispatcher)
        {
            this.messageDuration = messageDuration;
            this.dispatcher = dispatcher;
        }

        public object? CurrentMessage
        {
            get => currentMessage;
            private set => SetProperty(ref currentMessage, value);
        }

        public void Enqueue(object content)
        {
            Enqueue(content, null, null, null, false, false, null);
        }

        public void Enqueue(object content, object? actionContent, Action<object?>? actionHandler, object? actionArgument, bool promote, bool neverConsiderDuplicate, TimeSpan? durationOverride)
        {
            dispatcher.BeginInvoke(() =>
            {
                pending.Enqueue((content, durationOverride ?? messageDuration));
                if (CurrentMessage == null)
                {
                    ShowNext();
                }
            });
        }

        private void ShowNext()
        {
            if (!pending.TryDequeue(out var message))
            {
                CurrentMessage = null;
                return;
            }
            CurrentMessage = message.Content;
            DispatcherTimer timer = new DispatcherTimer(DispatcherPriority.Normal, dispatcher) { Interval = message.Duration };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                ShowNext();
            };
            timer.Start();
        }
    }
}
