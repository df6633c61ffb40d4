using System.Configuration;

namespace ZENLARIX.FoldersSize.Properties
{
	internal sealed partial class Settings
	{
		/// <summary>
		/// Mono writes a setting that was read but never assigned as an empty value, and one that
		/// was changed in place (strOldOpenedFolders) not at all; so each setting is assigned its
		/// own value before it is written.
		/// </summary>
		public override void Save()
		{
			foreach (SettingsProperty property in Properties)
				this[property.Name] = this[property.Name];

			base.Save();
		}
	}
}
