/*
 * Reports a manifest only when the connected device type is SLM, and always asks for the file list
 * to be updated.
 */
using Newtonsoft.Json.Linq;

using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.ObviRa.Base;

namespace BrireTo.SDK.ObviRa.Models
{
	public class FileManagerHelperSlm_v4_1 : FileManagerHelperBase
	{
        public override bool HasManifest => ConnectionManagerBase.Instance.DeviceType == DeviceTypes.SLM;

        public virtual bool IsFileListUpdateRequired => true;

        #region Constructor
        public FileManagerHelperSlm_v4_1() : base() { }
        #endregion Constructor
    }
}
