/*
 * Connects the plugin to the host. The constructor loads the config and starts a web config
 * service, whose first request runs on a background task. It then subscribes handlers to host
 * notifications and adds buttons: order events go to OrderUpdater, and section and product changes
 * go to ConfigService.Config. Screen and order change events pass only while the config is both
 * active and valid. All subscriptions share one CompositeDisposable, but the plugins-menu button
 * is kept separately under a lock because culture changes recreate it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using Brarovo.Front.Api.Attributes;
using Brarovo.Front.Api.Coperto.Resources;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Exceptions;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.Coperto
{
	/// <summary>
	/// Плагин
	/// </summary>
	[PluginLicenseModuleId(21040118)]
	public sealed class CopertoPlugin : IFrontPlugin
	{
		/// <summary>
		/// Ресурсы, которые будет освобождены при выгрузке плагина
		/// </summary>
		private readonly IDisposable resources;
		
		/// <summary>
		/// Кнопка плагина на странице смен, используемая для запроса конфига
		/// </summary>
		private IDisposable requestCopertoConfigButton;
		/// <summary>
		/// Guards requestCopertoConfigButton, which both the constructor and the culture-change
		/// handler may replace.
		/// </summary>
		private readonly object requestCopertoConfigButtonSyncObj;

		/// <summary>
		/// Конструктор
		/// </summary>
		public CopertoPlugin()
		{
			// Created before any subscription, because the culture handler locks on it and may run
			// as soon as it is subscribed.
			requestCopertoConfigButtonSyncObj = new object();

			var configSubscription = ConfigService.Initialize();

			var webConfigService = new WebConfigService();
			webConfigService.RegisterReceiver();
			//Запрос настроек из вебсервиса асинхронно, чтобы не тормозить общий запуск Фронта
			Task.Run(() => webConfigService.ForceRequestOnStart());

			var disposable = new CompositeDisposable(
				configSubscription,
				webConfigService,
				PluginContext.Notifications.CurrentCultureChanged.Subscribe(
					x =>
					{
						HandleExceptions(
							() =>
							{
								lock (requestCopertoConfigButtonSyncObj)
								{
									// The old button is disposed and the cultures are set before
									// adding the new button, so its label is read from resources
									// under the new UI culture.
									requestCopertoConfigButton?.Dispose();
									CultureInfo.DefaultThreadCurrentCulture = x.Culture;
									CultureInfo.DefaultThreadCurrentUICulture = x.UiCulture;
									requestCopertoConfigButton = PluginContext.Operations.AddButtonToPluginsMenu(
										CopertoResources.RequestCopertoConfig,
										args => webConfigService.ForceRequestManually());
								}
							}
						);
					}
				),
				PluginContext.Notifications.NavigatingToPaymentScreen.Subscribe(
					x =>
					{
						HandleExceptions(
							() => OrderUpdater.OnNavigatingToPaymentScreen(x.order, x.operationService, x.viewManager)
						);
					}
				),
				PluginContext.Notifications.BeforeOrderBill.Subscribe(
					x =>
					{
						HandleExceptions(
							() => OrderUpdater.OnBeforeOrderBill(x.order, x.operationService, x.viewManager)
						);
					}

				),
				PluginContext.Notifications.ScreenChanged
					.Where(x => ConfigService.Config.IsActive && ConfigService.Config.IsValid)
					.Subscribe(
						x =>
						{
							HandleExceptions(
								() => OrderUpdater.ScreenChanged(x)
							);
						}
					),
				PluginContext.Notifications.OrderChanged
					.Where(x => ConfigService.Config.IsActive && ConfigService.Config.IsValid)
					.Subscribe(
						x =>
						{
							HandleExceptions(
								() => OrderUpdater.OrderChanged(x)
							);
						}
					),
				PluginContext.Operations.AddButtonToOrderEditScreen(
					CopertoResources.Coperto,
					x =>
					{
						HandleExceptions(
							() => OrderUpdater.ButtonClicked(x.order, x.operationService, x.viewManager)
						);
					}
				),
				Observable.Merge(
					PluginContext.Notifications.TerminalsGroupChanged
						.Select(_ => Unit.Default),
					PluginContext.Notifications.RestaurantSectionChanged
						.Select(_ => Unit.Default)
				).Subscribe(
					_ =>
					{
						HandleExceptions(
							() => ConfigService.Config.SectionsChanged()
						);
					}
				),
				PluginContext.Notifications.ProductChanged
					.Where(x => ConfigService.Config.ProductIds.Contains(x.Id))
					.Buffer(TimeSpan.FromSeconds(1.0))
					.Where(products => products.Count > 0)
					.Subscribe(
						products =>
						{
							HandleExceptions(
								() => ConfigService.Config.ProductsChanged(products)
							);
						}
					),
				PluginContext.Notifications.ChildOrderCreated.Subscribe(state =>
				{
					HandleExceptions(
						() => OrderUpdater.OnChildOrderCreated(state)
					);
				})
			);

			resources = disposable;

			// The culture handler may already have added the button if it fired during
			// subscription; the null check prevents adding a second one.
			lock (requestCopertoConfigButtonSyncObj)
			{
				if (requestCopertoConfigButton == null)
				{
					requestCopertoConfigButton = PluginContext.Operations.AddButtonToPluginsMenu(
						CopertoResources.RequestCopertoConfig,
						args => webConfigService.ForceRequestManually());
				}
			}

			PluginContext.Log.Info($"“{GetType().Name}” started.");
		}

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		public void Dispose()
		{
			try
			{
				// If resources.Dispose throws, the button is not disposed. A RemotingException is
				// ignored without logging; any other exception is logged.
				resources.Dispose();
				requestCopertoConfigButton.Dispose();
			}
			catch (RemotingException) 
			{

			}
			catch (Exception ex)
			{
				PluginContext.Log.Error("Unexpected exception.", ex);
			}

			PluginContext.Log.Info($"“{GetType().Name}” stopped.");
		}
		
		/// <summary>
		/// Adapts a void action to the generic overload by returning Unit.Default.
		/// </summary>
		private static void HandleExceptions(Action action)
		{
			HandleExceptions(() => 
			{ 
				action(); 
				return Unit.Default; 
			});
		}

		/// <summary>
		/// A PluginSettingsException is logged as a warning and any other exception as an error,
		/// and both return default(T). OperationCanceledException is rethrown to the caller.
		/// </summary>
		private static T HandleExceptions<T>(Func<T> action)
		{
			try
			{
				return action();
			}
			catch (PluginSettingsException ex)
			{
				PluginContext.Log.Warn(ex.Message);
				return default(T);
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error("Unexpected exception.", ex);
				return default(T);
			}
		}
	}
}
