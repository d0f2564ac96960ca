// Stand-in for Prism 6 Prism.Wpf regions: named regions on ContentControls, views registered
// with a region, and navigation by view name that calls INavigationAware on the views (or their
// DataContext). Only the members that Dispatch calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]

namespace Prism.Regions
{
    public interface INavigationAware
    {
        bool IsNavigationTarget(NavigationContext navigationContext);
        void OnNavigatedTo(NavigationContext navigationContext);
        void OnNavigatedFrom(NavigationContext navigationContext);
    }

    public class NavigationParameters
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        public void Add(string key, object value) => m_values[key] = value;
        /// <summary>Null when the key is not there.</summary>
        public object this[string key] => m_values.TryGetValue(key, out var value) ? value : null;
    }

    public interface IRegionNavigationService
    {
        IRegion Region { get; }
    }

    public class NavigationContext
    {
        public NavigationContext(IRegionNavigationService navigationService, NavigationParameters parameters)
        {
            NavigationService = navigationService;
            Parameters = parameters ?? new NavigationParameters();
        }
        public IRegionNavigationService NavigationService { get; }
        public NavigationParameters Parameters { get; }
    }

    public interface IRegion
    {
        string Name { get; }
        IEnumerable<object> Views { get; }
        void Add(object view);
        void Remove(object view);
        void Activate(object view);
    }

    public interface IRegionCollection
    {
        IRegion this[string regionName] { get; }
        bool ContainsRegionWithName(string regionName);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
        IRegionManager CreateRegionManager();
        IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);
        void RequestNavigate(string regionName, string source);
        void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters);
    }

    /// <summary>A region shown in a ContentControl: the active view is its Content.</summary>
    public class Region : IRegion, IRegionNavigationService
    {
        private readonly List<object> m_views = new List<object>();
        private readonly ContentControl m_host;

        public Region(string name, ContentControl host)
        {
            Name = name;
            m_host = host;
        }

        public string Name { get; }
        /// <summary>
        /// A copy is made at each read, unlike Prism's Views, which is a live collection that
        /// raises change notifications.
        /// </summary>
        public IEnumerable<object> Views => m_views.ToList();
        public object ActiveView { get; private set; }
        IRegion IRegionNavigationService.Region => this;

        public void Add(object view)
        {
            // A view already in the region is ignored here, while Prism throws
            // InvalidOperationException.
            if (!m_views.Contains(view))
                m_views.Add(view);
        }

        public void Remove(object view)
        {
            // A view not in the region is ignored here, while Prism throws ArgumentException.
            m_views.Remove(view);
            if (view != null && ActiveView == view)
            {
                ActiveView = null;
                if (m_host != null)
                    m_host.Content = null;
            }
        }

        public void Activate(object view)
        {
            // A view not yet in the region is added first here, while Prism's Activate throws
            // ArgumentException for it.
            Add(view);
            ActiveView = view;
            if (m_host != null)
                m_host.Content = view;
        }
    }

    public class RegionManager : IRegionManager, IRegionCollection
    {
        private readonly Dictionary<string, Region> m_regions = new Dictionary<string, Region>();
        private readonly Dictionary<string, List<Func<object>>> m_pendingViews = new Dictionary<string, List<Func<object>>>();
        private readonly Dictionary<object, string> m_viewNames = new Dictionary<object, string>();
        private readonly Func<string, object> m_viewFactory;

        /// <param name="viewFactory">Makes the view registered under a name (the container does).</param>
        public RegionManager(Func<string, object> viewFactory)
        {
            m_viewFactory = viewFactory;
        }

        public IRegionCollection Regions => this;

        public IRegion this[string regionName]
        {
            get
            {
                if (!m_regions.TryGetValue(regionName, out var region))
                    throw new KeyNotFoundException($"The region manager does not contain the region \"{regionName}\".");
                return region;
            }
        }

        public bool ContainsRegionWithName(string regionName) => m_regions.ContainsKey(regionName);

        public IRegionManager CreateRegionManager() => new RegionManager(m_viewFactory);

        public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate)
        {
            // Each view registered with an existing region is made active here, so the last one
            // shows. In Prism a ContentControl region activates an added view only when no view is
            // active.
            if (m_regions.TryGetValue(regionName, out var region))
                region.Activate(getContentDelegate());
            else
            {
                if (!m_pendingViews.ContainsKey(regionName))
                    m_pendingViews[regionName] = new List<Func<object>>();
                m_pendingViews[regionName].Add(getContentDelegate);
            }
            return this;
        }

        public void RequestNavigate(string regionName, string source) => RequestNavigate(regionName, source, null);

        /// <summary>
        /// Leaves the active view (OnNavigatedFrom), takes an existing view made under the same name
        /// that agrees to be the target, or makes a new one, activates it and calls OnNavigatedTo.
        /// A region that does not exist (yet) is not navigated.
        /// </summary>
        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters)
        {
            if (!m_regions.TryGetValue(regionName, out var region))
                return;
            var context = new NavigationContext(region, navigationParameters);

            if (region.ActiveView != null)
                NavigationAwareOf(region.ActiveView).ForEach(n => n.OnNavigatedFrom(context));

            var view = region.Views.FirstOrDefault(v => m_viewNames.TryGetValue(v, out var name) && name == source
                && NavigationAwareOf(v).All(n => n.IsNavigationTarget(context)));
            if (view == null)
            {
                view = m_viewFactory(source);
                m_viewNames[view] = source;
            }
            region.Activate(view);
            NavigationAwareOf(view).ForEach(n => n.OnNavigatedTo(context));
        }

        private static List<INavigationAware> NavigationAwareOf(object view)
        {
            var list = new List<INavigationAware>();
            if (view is INavigationAware aware)
                list.Add(aware);
            if ((view as FrameworkElement)?.DataContext is INavigationAware dataContext && dataContext != view)
                list.Add(dataContext);
            return list;
        }

        private void AddRegion(string name, ContentControl host)
        {
            // A second region of the same name is ignored here, while Prism throws
            // ArgumentException.
            if (m_regions.ContainsKey(name))
                return;
            var region = new Region(name, host);
            m_regions[name] = region;
            if (m_pendingViews.TryGetValue(name, out var pending))
            {
                m_pendingViews.Remove(name);
                pending.ForEach(getView => region.Activate(getView()));
            }
        }

        #region Attached properties

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionPropertyChanged));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null, OnRegionPropertyChanged));

        public static string GetRegionName(DependencyObject regionTarget) => (string)regionTarget.GetValue(RegionNameProperty);
        public static void SetRegionName(DependencyObject regionTarget, string regionName) => regionTarget.SetValue(RegionNameProperty, regionName);
        public static IRegionManager GetRegionManager(DependencyObject target) => (IRegionManager)target.GetValue(RegionManagerProperty);
        public static void SetRegionManager(DependencyObject target, IRegionManager value) => target.SetValue(RegionManagerProperty, value);

        /// <summary>
        /// A ContentControl with a region name becomes a region of the nearest region manager set on
        /// it or on an element above it; until one is found, it tries again when it is loaded.
        /// </summary>
        private static void OnRegionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ContentControl host && GetRegionName(host) != null && !TryCreateRegion(host))
                host.Loaded += (s, a) => TryCreateRegion(host);
        }

        private static bool TryCreateRegion(ContentControl host)
        {
            for (DependencyObject element = host; element != null;
                 element = LogicalTreeHelper.GetParent(element) ?? (element as FrameworkElement)?.TemplatedParent)
            {
                if (GetRegionManager(element) is RegionManager manager)
                {
                    manager.AddRegion(GetRegionName(host), host);
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
