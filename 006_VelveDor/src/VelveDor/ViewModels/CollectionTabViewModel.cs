/*
 * Holds a folder-like collection of tab view models (meters and nested collections) and keeps
 * their order, visibility and state in step. Items enter through InsertItem, which may hide
 * unmatched meters in project tabs and limits the position through MeterProjBoundry before setting
 * the item's Parent. MovingItemInto and RemoveMeter shift items between collections. Activation
 * watches IsExpanded and marks the tab active until the next deactivation. For an empty, offline
 * first child, activation also refreshes the browser's collection model and starts child
 * initialization. Disposal marks each child disposed and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.TelvoTec;
using Humanizer;
using MeterViewModel = BrireTo.SDK.VelveDor.Base.MeterViewModelBase;


namespace BrireTo.SDK.VelveDor.ViewModels
{
    public class CollectionTabViewModel : TabViewModelBase, ICollectionViewModel
    { 
        public CollectionTabViewModel ()
        {

        }

        /// <summary>
        /// Prepares the empty collection. IsEmpty follows Items.Count on every change, Type, Filter
        /// and View.Meta.Name get starting values, and the activation block is only registered
        /// here; it runs when the Activator activates.
        /// </summary>
        public CollectionTabViewModel( IDeviceContainer container ) : base( container )
        {
            _items.CollectionChanged += (sender, e) =>
            {
                IsEmpty = Items.Count == 0;
            };

            DistinguishDevicesByType(); 
            // A fixed placeholder name is used only when there are no items and no folder
            // override; otherwise the name is null.
            var name = Items.Count == 0 && _folderPathOverride is null ? "ü•ì" : null;


            // Replaces the type DistinguishDevicesByType just set. The override is checked in
            // lower case in a fixed order, so a path containing both "noise" and "dosi" gives
            // Noise. A null override, or one matching none of the three, gives None.
            Type = _folderPathOverride != null 
                        ? _folderPathOverride.ToLower().Contains ( "noise" )
                          ? MeterType.Noise
                          : _folderPathOverride.ToLower().Contains ( "dosi" )
                            ? MeterType.Dosimeter
                            : _folderPathOverride.ToLower().Contains ( "admin" )
                              ? MeterType.Admin
                              : MeterType.None
                        : MeterType.None;
            

            Filter = Strs.NotSet;

            View.Meta.Name = name;

            // _activatedCount counts the expansions OnExpandedChanged sees; _disposables is
            // disposed in Dispose.
            _disposables = new CompositeDisposable();
            _activatedCount = 0;
            
            ActivatableView = false;


            this.WhenActivated(d =>
            {
                // The IsExpanded subscription lives only as long as this activation, because d
                // disposes it.
                d(this.WhenAnyValue(x => x.IsExpanded).Subscribe(y => this.OnExpandedChanged(y)));


                // The check runs on the thread pool after 80 ms. It refreshes only a tab that is
                // offline, empty, first among its parent's children and passing the
                // Strs.MeterDataFolder In check for FolderName and RelativePath.
                // Container.IsRefreshing brackets the refresh, and Browser is called through
                // dynamic, so CollectionModel.RefreshAsync is resolved at run time.
                Task.Run ( async () =>
                {
                    await Task.Delay ( 80 );

                    if ( !IsOnline
                      && Items.Count == 0
                      && IsFirstChild 
                      && ( Strs.MeterDataFolder.In(this.FolderName, this.RelativePath) ) )
                    {
                        Container.IsRefreshing = true;
                        await ( (dynamic)Browser ).CollectionModel.RefreshAsync();
                        ( this as ICollectionViewModel ).InitializeChildrenAsync();
                        Container.IsRefreshing = false;
                    }
                });

                ActivatableView = true;

                // IsActive goes true now and back to false at the first Deactivated after this
                // activation; Take(1) then ends that subscription.
                this.WhenNavigatingTo();

                View.DisconnectMessageIsVisible = false;

                this.WhenNavigatedFrom();
                
            });
        }
        readonly Task _initialization = null;
        
        /// <summary>
        /// Falls back to a completed task when no initialization task is held, so awaiting it never
        /// meets null.
        /// </summary>
        public override Task Initialization => _initialization ?? Task.CompletedTask;

        /// <summary>
        /// Only expansion counts: the first one activates the view model and later ones just raise
        /// the count. Collapsing changes nothing.
        /// </summary>
        void OnExpandedChanged ( bool expanded )
        {
            if ( expanded )
            {
                if ( _activatedCount == 0 ) this.Activator.Activate();
                _activatedCount++;

            }

        }

        ObservableCollection <ITabViewModel> _items = new ObservableCollection<ITabViewModel>();
        public ObservableCollection<ITabViewModel> Items
        {
            private get => _items;
            set => this.RaiseAndSetIfChanged ( ref _items, value );
        }

        bool _isExpanded;
        public bool IsExpanded
        {
            get => _isExpanded;
            set => this.RaiseAndSetIfChanged ( ref _isExpanded, value );
        }

        string _folderPathOverride = null;  
        public string FolderPathOverride
        {
            set => this.RaiseAndSetIfChanged ( ref _folderPathOverride, value );
        }
     
        /// <summary>
        /// The override path applies only while the collection is empty. With any item it reports
        /// null, which makes RelativePath null too.
        /// </summary>
        public override string FolderPath => Items.Count == 0
                                             ? _folderPathOverride
                                             : null;

        readonly string _infoBlock1;
        readonly string _infoBlock2;
        readonly string _infoBlock3;
        readonly string _infoBlock4;

        // Getter
        public override string InfoBlock1 => _infoBlock1;
        // Getter
        public override string InfoBlock2 => _infoBlock2;
        // Getter
        public override string InfoBlock3 => _infoBlock3;
        // Getter
        public override string InfoBlock4 => _infoBlock4;

        public override Task SetMultiSelectCheckVisibilityAsync()
        {
            MultiSelectCheckVisibility = VisibleState.Collapsed;
            return Task.CompletedTask;
        }

        public override Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType) => Task.FromResult(false);

        CompositeDisposable _disposables;
        int _activatedCount;

        private readonly Regex _pattern;
        private readonly IPersistenceManager _options;

        public virtual void InsertItem ( ITabViewModel item, int index )
        {
            // Null items and negative indexes are ignored; an index past the end is clamped later
            // by MeterProjBoundry.
            if (item is null || index < 0) return;


            // In a tab whose type text equals Strs.Project, a meter whose file name does not match
            // is inserted hidden.
            if ( item is MeterViewModel && !item.FileNameIsMatch && this.FormatText is Strs.Project )
            {
                item.Visible = false;
            }


            // May lower index so the item lands within the allowed range, so it must run before
            // the Insert.
            MeterProjBoundry( _items, item, ref index );


            _items.Insert ( index, item );
            item.Parent = this;

            // An item added to a disposed collection is marked disposed at once.
            if ( _isDisposed )
            {
                item.IsDisposed = true;
            }

            IsEmpty = false;
            // Counts nested collections and meters only, then title-cases the text with Humanizer.
            NotCollectionCountsMessage = $"{Strs.AZMeters.PdfCollectionText()} notice! <{Items.Where ( x => x is ICollectionViewModel or MeterViewModel ).Count()}>".Humanize(
                                            LetterCasing.Title );

        }

        /// <summary>
        /// Clamps index to Items.Count. When there are meters and the early exit does not apply, it
        /// keeps the new item at or before the first collection, other than a
        /// CollectionTabViewModel, found at or after the first meter. Example: [meter, meter,
        /// project collection, meter] with index 4 gives index 2. With no meters only the clamp
        /// applies.
        /// </summary>
        private void MeterProjBoundry(ObservableCollection<ITabViewModel> items, ITabViewModel item, ref int index)
        {

            if (index > items.Count)
                index = items.Count;

            if (!(items.Any(x => x is MeterViewModel)))
            {

                return;

            }



            // With 25 or more meters under the CollectionOnly disposition, the clamped index is
            // kept as given.
            if (items.Count(x => x is MeterViewModel) >= 25 &&
                _loadDisposition == LoadDisposition.CollectionOnly)
            {

                return;

            }
            else
            {

                int firstFileIndex = items.IndexOf(items.First(x => x is MeterViewModel));
                // Defaults to the end, so without such a collection after the first meter the
                // index is not limited.
                int firstProjectAfter = items.Count;

                for (int i = firstFileIndex; i < items.Count; i++)
                {

                    if (items[i] is not ICollectionViewModel viewModel)
                        continue;

                    if (viewModel is CollectionTabViewModel)
                        continue;

                    if (viewModel is ICollectionViewModel)
                    {
                        firstProjectAfter = i;
                        break;
                    }
                }

                if (index > firstProjectAfter)
                {

                    index = firstProjectAfter;

                }
            }
        }

        public virtual void RemoveItem ( ITabViewModel item ) => _items.Remove ( item );

        bool _isDisposed;
        public override bool IsDisposed 
        {
            set
            {
                _isDisposed = value;
            } 
        }
 
        /// <summary>
        /// The field is set first, and the guard then reads the IsDisposed getter inherited from
        /// the base class, since this override only replaces the setter. Each item is cast to
        /// TabViewModelBase, so every child must derive from it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _isDisposed = true;
            if (disposing && !IsDisposed)
            {
                foreach (TabViewModelBase item in Items)
                    item.IsDisposed = true;

                _items.Clear();

                _disposables.Dispose();
                
                

                // get rid of managed resources
            }

            IsDisposed = true;

            base.Dispose(disposing);
        }
     

        // Show files relevant to this project
        async void FilterForProject ( CompositeDisposable d )
        {

            // Waits 100 ms. Then, only when the first item is a meter and
            // PersistenceManager.Instance.User is set, it reruns FilterForProjectCore for each
            // UserNickname value until d is disposed.
            await Task.Delay(100);

            if ( Items.Count > 0 && Items[0] is MeterViewModel )
            {
                if ( PersistenceManager.Instance.User is null )
                    return;

                var filter = ConfigurationFilterSelector
                .UserNickname
                .WhenAnyValue()
                .Subscribe(x =>
                {
                    FilterForProjectCore();
                })
                .DisposeWith(d);
            }
        }

        void FilterForProjectCore()
        {
            // Runs on the thread pool after 200 ms. The nine id lists from the settings are
            // chained into one lazy sequence, so each Contains call walks them again.
            Task.Run(async () =>
            {
                await Task.Delay(200);


                var matchLstIds = PersistenceManager.Instance.Settings.AllFilesMatchLstId;
                var leqIds = PersistenceManager.Instance.Settings.TwelveMovingLeqs;
                var recIds = PersistenceManager.Instance.Settings.FastDataRecs;
                var statIds = PersistenceManager.Instance.Settings.TwelveMovingStats;
                var jsonIds = PersistenceManager.Instance.Settings.Jsons;
                var noiseIds = PersistenceManager.Instance.Settings.NoiseStats;
                var microphoneIds = PersistenceManager.Instance.Settings.MicrophoneRecords;
                var trendingIdsBlk = PersistenceManager.Instance.Settings.TrendingRlThBlankCells;
                var trendingIdsOld = PersistenceManager.Instance.Settings.TrendingRlThBlankCellsOld;

                var combined = matchLstIds.Concat(leqIds);
                var combined1 = combined.Concat(recIds);
                var combined2 = combined1.Concat(statIds);
                var combined3 = combined2.Concat(jsonIds);
                var combined4 = combined3.Concat(noiseIds);
                var combined5 = combined4.Concat(microphoneIds);
                var combined6 = combined5.Concat(trendingIdsBlk);
                var combined7 = combined6.Concat(trendingIdsOld);

                // && binds tighter than ||. An item qualifies either as a CollectionTabViewModel
                // whose first child has the fixed folder name, or as a non-meter whose FileId is
                // among the combined ids.
                var filtered = _items
                                .Where(x => x is CollectionTabViewModel
                                && ((CollectionTabViewModel)x).Items.Count > 0
                                && ((CollectionTabViewModel)x).Items[0].FolderName == "svantekCsvFiles" ||

                                x is not MeterViewModel
                                && combined7.Contains(x.FileId)).ToList();



                ICollectionViewModel last = null;
                // Matching items are shown and deselected. The others are hidden, and the last of
                // them is kept by casting to ICollectionViewModel, so each hidden item must
                // implement it.
                foreach (ITabViewModel item in filtered)
                {
                    if (item.FileIdIsMatch == true)
                    {
                        item.Visible = true;
                        item.IsSelected = false;
                    }
                    else
                    {
                        item.Visible = false;
                        last = (ICollectionViewModel)item;
                    }
                }

                // When nothing qualifies, the meter count takes its place.
                double count = filtered.Count;
                if (count == 0)
                    count = Items.Count(x => x is MeterViewModel);


                // The last hidden item's Order becomes now plus count years, in the sortable "s"
                // form; three filtered items put it three years ahead.
                if (last != null)
                {
                    last.Order = (HeaderText == "Project" ?
                        DateTime.Now.AddYears((int)count) :
                        DateTime.Now.AddYears((int)count)
                        ).ToString("s");
                }

            });
        }

        bool _isEmpty;
        public bool IsEmpty
        {
            set => this.RaiseAndSetIfChanged ( ref _isEmpty, value );
        }

        string _filter;
        public string Filter
        {
            set => this.RaiseAndSetIfChanged ( ref _filter, value );
        }

        bool _activatableView;
        public bool ActivatableView
        {
            set => this.RaiseAndSetIfChanged ( ref _activatableView, value );
        }

        string _notCollectionCountsMessage;
        public string NotCollectionCountsMessage
        {
            set => this.RaiseAndSetIfChanged ( ref _notCollectionCountsMessage, value );
        }

        string _order;
        public string Order
        {
            set => this.RaiseAndSetIfChanged ( ref _order, value );
        }

        public ViewState View { get; } = new ViewState();

        public class ViewState
        {
            public MetaData Meta { get; } = new MetaData();

            public bool DisconnectMessageIsVisible { get; set; }

            public class MetaData
            {
                public string Name { get; set; }
            }
        }

        enum LoadDisposition { Full, CollectionOnly }

        LoadDisposition _loadDisposition;

        public string FormatText => TabType.ToString();

        /// <summary>
        /// True with no parent, or when this sits at position 0 of the parent's MeterChildren; a
        /// tab not found there (index -1) is not first.
        /// </summary>
        public bool IsFirstChild => Parent == null || Parent.MeterChildren.IndexOf ( this ) == 0;

        /// <summary>
        /// Relative to the parent's folder when both paths are known, so parent C:\data and own
        /// C:\data\noise give "noise". Otherwise it is the tab's own FolderPath, which may be null.
        /// </summary>
        public string RelativePath => Parent is CollectionTabViewModel parent && parent.FolderPath != null && FolderPath != null
                                      ? System.IO.Path.GetRelativePath ( parent.FolderPath, FolderPath )
                                      : FolderPath;

        public override ObservableCollection<ITabViewModel> MeterChildren => _items;

        public IObservable<ITabViewModel> SelectedItemObservable => this.WhenAnyValue ( x => x.DevPanelVM.SelectedDevice );

        public MenuIndexService MenuIndexService { get; } = new MenuIndexService();

        /// <summary>
        /// The type of the devices of the collection when they are all of one
        /// </summary>
        void DistinguishDevicesByType()
        {
            // No items give an empty list and two or more kinds give Unknown; only a single kind
            // is kept.
            var types = _items.Select ( x => x.Type ).Distinct().ToList();
            Type = types.Count == 1 ? types[0] : MeterType.Unknown;
        }

        void WhenNavigatingTo() => IsActive = true;

        void WhenNavigatedFrom() => this.Activator.Deactivated.Take ( 1 ).Subscribe ( _ => IsActive = false );

        /// <summary>
        /// Waits for every child implementing IAsyncInitialization, treating a null Initialization
        /// as done; with no such children it completes at once.
        /// </summary>
        public Task InitializeChildrenAsync() => Task.WhenAll ( _items.OfType<IAsyncInitialization>().Select ( x => x.Initialization ?? Task.CompletedTask ) );

        /// <summary>
        /// Returns the removed position, or -1 when the item is not here, so a caller can reinsert
        /// at the same place.
        /// </summary>
        public int RemoveMeter ( ITabViewModel item )
        {
            var index = _items.IndexOf ( item );
            if ( index >= 0 )
                _items.RemoveAt ( index );
            return index;
        }

        /// <summary>
        /// Detaches the item from its current parent first, and a negative index appends.
        /// InsertItem applies the meter boundary, so the final position can be earlier than
        /// requested.
        /// </summary>
        public Task MovingItemInto ( int index, ITabViewModel item, bool select )
        {
            item.Parent?.RemoveMeter ( item );
            InsertItem ( item, index < 0 ? _items.Count : index );
            if ( select )
                item.IsSelected = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// index must point at a MeterViewModel inside the list; anything else throws from the
        /// indexer or the cast.
        /// </summary>
        public MeterViewModel RenameMeter ( int index, string newName )
        {
            var meter = (MeterViewModel)_items[index];
            meter.Name = newName;
            return meter;
        }
    }
}
