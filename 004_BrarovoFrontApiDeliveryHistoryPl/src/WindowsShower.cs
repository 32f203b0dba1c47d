/*
 * Shows a WPF plugin window as a modal dialog owned by another process's main window, on its own
 * STA thread. The constructor looks up the host window handle once from a process id. Show starts
 * a background thread running EntryPoint and blocks until the dialog closes. EntryPoint puts the
 * view model into a PluginWindow, sets the host as owner, shows it modally, then shuts down that
 * thread's dispatcher. FindWindowResource works only while the dialog is open, because _window is
 * cleared afterwards.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Views
{
    /// <summary>
    /// Plugin window wrapper
    /// </summary>
    public sealed class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// Plugin window wrapper
        /// </summary>
        /// <param name="handle">api window handle</param>
        public WindowWrapper(IntPtr handle)
        {
            // Holds the handle so it can be passed to APIs that take an IWin32Window owner.
            Handle = handle;
        }

        /// <inheritdoc/>
        public IntPtr Handle { get; }
    }

    /// <summary>
    /// WindowsShower
    /// </summary>
    public sealed class WindowsShower : IWindowsShower
    {
        /// <summary>
        /// Null when the process lookup failed, in which case Show does nothing.
        /// </summary>
        private readonly IntPtr? _mainAppWindow;

        /// <summary>
        /// Lazy, so the container is resolved only when a log entry is first written.
        /// </summary>
        private readonly Lazy<ILogDeliveryHistoryPlugin> _log
            = new Lazy<ILogDeliveryHistoryPlugin>(() => ContainerService.Instance.Resolve<ILogDeliveryHistoryPlugin>());

        /// <summary>
        /// Non-null only while the dialog is open on the plugin thread.
        /// </summary>
        private PluginWindow _window;

        /// <summary>
        /// WindowsShower
        /// </summary>
        /// <param name="mainAppId">main app id</param>
        public WindowsShower(int mainAppId)
        {
            _mainAppWindow = TryFindMainAppWindow(mainAppId);
        }

        private void EntryPoint(object viewModelObj)
        {
            if (!_mainAppWindow.HasValue)
            {
                throw new InvalidOperationException("mainAppWindow not found.");
            }

            if (!(viewModelObj is IViewModelBase viewModel))
            {
                throw new InvalidOperationException($"{nameof(viewModelObj)} has invalid type {viewModelObj.GetType()}.");
            }

            // On this new thread CurrentDispatcher creates the thread's own dispatcher, so the
            // handler logs exceptions raised in the dialog's message loop.
            Dispatcher.CurrentDispatcher.UnhandledException += (_, e) => _log.Value.Error("Unhandled exception in the UI thread", e.Exception);

            _window = new PluginWindow
            {
                Content = viewModel
            };

            // Setting Owner to the host handle ties the dialog to the host window across process
            // boundaries.
            var owner = new WindowInteropHelper(_window)
            {
                Owner = _mainAppWindow.Value
            };

            _window.ShowDialog();
            _window = null;

            // Ends this thread's dispatcher so the thread can finish and the Join in Show returns.
            Dispatcher.CurrentDispatcher.InvokeShutdown();
        }

        /// <inheritdoc />
        public void Show(IViewModelBase viewModel)
        {
            if (!_mainAppWindow.HasValue)
            {
                return;
            }

            var singleThread = new Thread(EntryPoint)
            {
                IsBackground = true
            };

            // WPF windows require a single-threaded apartment.
            singleThread.SetApartmentState(ApartmentState.STA);
            singleThread.Start(viewModel);
            // Blocks the caller until the dialog has closed.
            singleThread.Join();
        }

        /// <inheritdoc />
        public object FindWindowResource(object key)
        {
            if (_window == null)
            {
                throw new InvalidOperationException("Window is null");
            }

            return _window.Resources[key];
        }

        private IntPtr? TryFindMainAppWindow(int mainAppId)
        {
            try
            {
                return Process.GetProcessById(mainAppId).MainWindowHandle;
            }
            catch (Exception ex)
            {
                _log.Value.Warn($"Failed to find process with id {mainAppId}: {ex.Message}");
                return null;
            }
        }
    }

    /// <summary>
    /// IWindowsShower
    /// </summary>
    public interface IWindowsShower
    {
        /// <summary>
        /// Show
        /// </summary>
        /// <param name="viewModel">view model</param>
        void Show(IViewModelBase viewModel);

        /// <summary>
        /// Find window resource
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>object</returns>
        object FindWindowResource(object key);
    }
}
