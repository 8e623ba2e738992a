using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using Newtonsoft.Json;

namespace DrariTec.ViewModels
{
    /// <summary>
    /// The app's known meters as the device panel holds them: the connection service's known meters, the panel's meter and
    /// project view models and its master list of projects. The panel and the connection service are taken from the
    /// container when asked (the panel is made with this collection).
    /// </summary>
    public class KnownMeterCollection : IOwnMeterCollection
    {
        readonly SimpleIoc _container;

        public KnownMeterCollection(SimpleIoc container)
        {
            _container = container;
        }

        DevicePanelViewModel Panel => _container.GetInstance<DevicePanelViewModel>();

        IConnectionService ConnectionService => _container.GetInstance<IConnectionService>();

        /// <summary>
        /// The panel's meter or project of the name, with the collection that holds it
        /// </summary>
        public Task<(ITabViewModel Entry, ICollectionViewModel Parent)> GetKnownMeterEntryAndParentFromMasterListAsync(string name)
        {
            var entry = Panel.FlatTabHeaderList.FirstOrDefault(t => (t is IMeterViewModel || t is IProjectViewModel) && t.Name == name);
            return Task.FromResult((entry, entry?.Parent));
        }

        /// <summary>
        /// The known meters that are in no project, each with the panel's collection of all meters
        /// </summary>
        public Task<IList<(KnownMeterEntry Entry, ICollectionViewModel Parent)>> AllNonInGroupsKnownMetersAsync()
        {
            ICollectionViewModel root = Panel.TabHeaderList.FirstOrDefault();
            IList<(KnownMeterEntry, ICollectionViewModel)> meters = ConnectionService.KnownMeters.Values.Where(e => e.ProjectId == 0).Select(e => (e, root)).ToList();
            return Task.FromResult(meters);
        }

        /// <summary>
        /// The store's file of the projects (the panel's project source)
        /// </summary>
        public const string ProjectsFile = "Projects.json";

        /// <summary>
        /// The projects of the panel's master list; while it holds none (the panel's start), the projects the store keeps
        /// </summary>
        public Task<IList<ProjectEntry>> GetProjectsFromMasterListAsync()
        {
            if (DevicePanelViewModel.MasterProjectList.Count == 0)
                return Task.FromResult<IList<ProjectEntry>>(ReadProjects(_container.GetInstance<IPersistenceManager>()));
            return Task.FromResult<IList<ProjectEntry>>(DevicePanelViewModel.MasterProjectList.ToList());
        }

        /// <summary>
        /// The projects kept in the store (none when it keeps none)
        /// </summary>
        static List<ProjectEntry> ReadProjects(IPersistenceManager store)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<ProjectEntry>>(store.GetContent(ProjectsFile));
            }
            catch (FileNotFoundException)
            {
                return new List<ProjectEntry>();
            }
        }

        /// <summary>
        /// Takes the project of the id off the master list (its meters are forgotten with it, unless kept, then they are in no
        /// project), or else forgets the known meter of the id; whether there was one
        /// </summary>
        public Task<bool> RemoveEntryAsync(int id, bool keepChildren)
        {
            var known = ConnectionService.KnownMeters;
            var project = DevicePanelViewModel.MasterProjectList.FirstOrDefault(p => p.Id == id);
            if (project == null)
                return Task.FromResult(known.TryRemove(id, out _));

            DevicePanelViewModel.MasterProjectList.Remove(project);
            foreach (var meter in known.Values.Where(e => e.ProjectId == id).ToList())
            {
                if (keepChildren)
                    meter.ProjectId = 0;
                else
                    known.TryRemove(meter.Id, out _);
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// The master list's entry for the collection
        /// </summary>
        public ProjectEntry CreateEntryFromCollection(ICollectionViewModel collection)
        {
            return new ProjectEntry { Id = collection.Id, ParentId = collection.ParentId, Name = collection.Name };
        }
    }
}
