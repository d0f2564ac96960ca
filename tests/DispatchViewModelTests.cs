/*
 * Exercises the dispatch view models without their views. A Unity container is filled as the
 * application's startup fills it, a view model is resolved and told it was navigated into a named
 * region, and commands are executed as buttons would execute them. Outcomes are checked on the
 * model, on the store reloaded as at the next start, on an emulated relay module, on a TCP
 * listener, and through the trigger images announced by PropertyChanged.
 * BaseViewModel.DispatchItemCol is static and shared by all view models, so a test that fills it
 * clears it before and after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AdamEthernetModule;
using Dispatch.Common;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.Adam6060;
using Dispatch.Services.Dispatch.ASCII;
using Dispatch.Services.Dispatch.HttpRequest;
using Dispatch.Services.Host;
using Dispatch.Services.Logging;
using Dispatch.ViewModels;
using Microsoft.Practices.Unity;
using Prism.Events;
using Prism.Regions;
using Xunit;

namespace AdamNET.Tests
{
    // Dispatch: the view models as their bound views drive them (WPF does not load here), in a
    // container set up as the Bootstrapper sets it up, less the views.
    public class DispatchViewModelTests
    {
        // The region a view model is navigated to (the add, edit or run pane).
        private class NamedRegion : IRegion, IRegionNavigationService
        {
            /// <summary>
            /// Only the name matters to the view models. The region holds no views and serves as
            /// its own navigation service.
            /// </summary>
            public NamedRegion(string name) { Name = name; }
            public string Name { get; }
            public IEnumerable<object> Views => new object[0];
            public IRegion Region => this;
            public void Add(object view) { }
            public void Remove(object view) { }
            public void Activate(object view) { }
        }

        private static IUnityContainer MakeContainer()
        {
            var container = new UnityContainer();
            var logger = new LoggerSvc(TextWriter.Null);
            // The logger writes to TextWriter.Null, so log output is discarded.
            container.RegisterInstance<ILoggerSvc>(logger);
            // The region manager's factory returns null for every region name.
            container.RegisterInstance<IRegionManager>(new RegionManager(name => null));
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IHostSvc>(new FakeHostSvc(logger));
            // Each dispatch kind is registered under its resource-name key, so resolving
            // IDispatchSvc by that name builds that implementation.
            container.RegisterType<IDispatchSvc, A6060DispatchSvc>(Resources._A6060Dispatch);
            container.RegisterType<IDispatchSvc, HttpRequestSvc>(Resources._HttpRequestDispatch);
            container.RegisterType<IDispatchSvc, ASCIIAlarmDispatchSvc>(Resources._ASCIIAlarmDispatch);
            container.RegisterType<IDispatchSvc, ASCIICommandSvc>(Resources._ASCIICommandDispatch);
            return container;
        }

        private static T NavigatedTo<T>(IUnityContainer container, string region, NavigationParameters parameters = null) where T : BaseViewModel
        {
            // Resolve builds the view model with its dependencies from the container.
            // OnNavigatedTo then runs as it would on navigation, and the region name tells the
            // view model whether it is the add, edit or run pane.
            var viewModel = container.Resolve<T>();
            viewModel.OnNavigatedTo(new NavigationContext(new NamedRegion(region), parameters));
            return viewModel;
        }

        // The images a test button shows, in turn.
        private static List<string> TriggerImages(BaseViewModel viewModel, Func<string> triggerSrc)
        {
            var images = new List<string>();
            // Only TriggerSrc changes are recorded, each with the value read at the moment of the
            // event.
            viewModel.PropertyChanged += (s, e) =>
            {
                // The list is locked because Until polls its Count while commands raise these
                // events.
                if (e.PropertyName == "TriggerSrc")
                    lock (images)
                        images.Add(triggerSrc());
            };
            return images;
        }

        private static async Task<bool> Until(Func<bool> condition)
        {
            // Polls up to 250 times, 20 ms apart, so the wait is about five seconds at most and
            // stops early once the condition holds. The final check gives the result either way.
            for (int i = 0; i < 250 && !condition(); i++)
                await Task.Delay(20);
            return condition();
        }

        [Fact]
        public void AnItemAddedIsSavedAndLoadsIntoTheMainListAtTheNextStart()
        {
            // Cleared first so that items from other tests do not join the list.
            BaseViewModel.DispatchItemCol.Clear();
            var container = MakeContainer();
            var add = NavigatedTo<AddEditA6060ViewModel>(container, Resources._RegionDispatchAddItem);
            add.DispatchItem.Name = "Gate relays";
            add.DispatchItem.IPAddress = "127.0.22.62";
            add.AddCmd.Execute();
            Assert.Equal(Resources._FakeIp, add.DispatchItem.IPAddress);   // the form starts a new item

            // The next start: the Bootstrapper loads the store, the main list its items.
            BaseViewModel.DispatchItemCol.Clear();
            // KVStore.Load reads the saved store again, as at startup. The docked-right key is
            // seeded only if it is absent, as startup does.
            KVStore.Load();
            KVStore.PermInstance.AddIfKeyEmpty(Resources._PermIsDockedRight, true.ToString());
            // Resolving the main list view model fills DispatchItemCol from the store.
            container.Resolve<MainListViewModel>();

            var item = Assert.Single(BaseViewModel.DispatchItemCol).DispatchItem as A6060DispatchSvc;
            Assert.Equal("Gate relays", item.Name);
            Assert.Equal("127.0.22.62", item.IPAddress);
            // The reloaded item has six relay children, and each one carries the parent's IP
            // address.
            Assert.Equal(6, item.Children.Count);
            Assert.All(item.Children, relay => Assert.Equal("127.0.22.62", ((A6060DispatchSvc)relay).IPAddress));
            // Cleared again so that this item does not reach later tests.
            BaseViewModel.DispatchItemCol.Clear();
        }

        [Fact]
        public async Task AnA6060ItemSetToTheModuleClosesTheRelayOfItsRow()
        {
            // An emulated module of type 6060 at its own loopback address is started before any
            // pane triggers it.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.22.60", "--type", "6060" });
            module.Start();
            try
            {
                var container = MakeContainer();
                var add = NavigatedTo<AddEditA6060ViewModel>(container, Resources._RegionDispatchAddItem);
                // The model created by the add pane is handed to the run pane below, so both panes
                // work on the same item.
                var model = add.DispatchModel;
                add.DispatchItem.IPAddress = "127.0.22.60";

                // The run pane, as the main list opens it for the item.
                var parameters = new NavigationParameters();
                parameters.Add(Resources._ArgsDispatchModel, model);
                var run = NavigatedTo<RunA6060ViewModel>(container, Resources._RegionDispatchRun, parameters);
                // Children[2] is the third relay, so only that relay should close.
                run.TriggerCmd.Execute((A6060DispatchSvc)run.DispatchItem.Children[2]);

                // Relay n maps to coil 16 + n, so relay 2 sets coil 18 while coils 16 and 17 stay
                // off. Until allows for the trigger completing later than Execute returns.
                Assert.True(await Until(() => module.Coils[18]));   // relay 2: coil 00019
                Assert.False(module.Coils[16]);
                Assert.False(module.Coils[17]);
            }
            finally
            {
                module.Stop();
            }
        }

        [Fact]
        public async Task AnAsciiCommandIsSentToItsReceiverAndAFailedSendIsShown()
        {
            // The listener is started before the test command so that the command's connection is
            // accepted.
            var listener = new TcpListener(IPAddress.Parse("127.0.22.61"), 22161);
            listener.Start();
            var add = NavigatedTo<AddEditASCIICommandViewModel>(MakeContainer(), Resources._RegionDispatchAddItem);
            // The recorder is attached before any command so that the first image change is
            // captured.
            var images = TriggerImages(add, () => add.TriggerSrc);
            add.DispatchItem.IPAddress = "127.0.22.61";
            add.DispatchItem.Port = 22161;
            add.DispatchItem.Command = "CAM 3 PRESET 2";
            try
            {
                // The command arrives as one text line, which ReadLineAsync reads back.
                add.TestCmd.Execute();
                using (var client = await listener.AcceptTcpClientAsync())
                using (var reader = new StreamReader(client.GetStream()))
                    Assert.Equal("CAM 3 PRESET 2", await reader.ReadLineAsync());
                // A successful send shows the active image and then the normal one, giving two
                // changes.
                Assert.True(await Until(() => images.Count == 2));
                Assert.Equal(new[] { Resources._TriggerActiveImgSrc, Resources._TriggerImgSrc }, images);
            }
            finally
            {
                listener.Stop();
            }

            // No receiver now.
            add.TestCmd.Execute();
            // With the listener stopped the send fails, and its two changes end on the failed
            // image at index 3.
            Assert.True(await Until(() => images.Count == 4));
            Assert.Equal(Resources._TriggerFailedImgSrc, images[3]);
        }

        [Fact]
        public async Task AnHttpItemWithAnEmptyUrlIsRefused()
        {
            var add = NavigatedTo<AddEditHttpReqViewModel>(MakeContainer(), Resources._RegionDispatchAddItem);
            var images = TriggerImages(add, () => add.TriggerSrc);
            // An empty URI is refused. The failed image follows the first change, and the item is
            // switched off.
            add.DispatchItem.RequestInfo.URI = "";
            add.TestCmd.Execute();

            Assert.True(await Until(() => images.Count == 2));
            Assert.Equal(Resources._TriggerFailedImgSrc, images[1]);
            Assert.False(add.DispatchItem.IsEnabled);
        }
    }
}
