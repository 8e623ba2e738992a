using System;
using System.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    internal class LDStructs
    {
    }

    /// <summary>
    /// Basic container for serial based project entry. Consumers are responsible for
    /// fetching data from the various tables and storing in this structure
    /// </summary>
    [Serializable]
    public class ProjectEntry : BrireTo.SDK.LorvaDex.Interface.IHasId
    {
        /// <summary>
        /// [Serializable] serializers store these private fields by name, so renaming or removing a
        /// field changes the stored form.
        /// </summary>
        int _id;
        int _parentId;
        string _name;
        bool _isExpanded;

        /// <summary>
        /// Numeric id of the project
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Numeric id of the parent for location and project so that we can build hierarchy
        /// </summary>
        public int ParentId { get { return _parentId; } set { _parentId = value; } }

        /// <summary>
        /// Name of the project
        /// </summary>
        public string Name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// GUI State Variable so hierarchies can remember where the user had a node expanded or
        /// collapsed. Setting it here allows one-time query and construction of entire hierarchy
        /// being sent down to a node.
        /// </summary>
        public bool IsExpanded { set { _isExpanded = value; } }

        /// <summary>
        /// These GUI state fields carry no [NonSerialized] attribute, so they are serialized along
        /// with the project data.
        /// </summary>
        bool _isChecked;
        bool _isHidden;
        bool? _currentCheckableState;

        /// <summary>
        /// GUI State Variables: whether the project's node is checked, hidden, and its check box's state (null: some children checked)
        /// </summary>
        public bool IsChecked { set { _isChecked = value; } }
        public bool IsHidden { set { _isHidden = value; } }
        public bool? CurrentCheckableState { set { _currentCheckableState = value; } }
    }
}
