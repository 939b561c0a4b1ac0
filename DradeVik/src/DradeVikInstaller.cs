using System;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;
using System.ComponentModel;
using System.Configuration.Install;

namespace DradeVik {
	[RunInstaller(true)]
	public class DradeVikInstaller : Installer {
		private IContainer components = null;

		public DradeVikInstaller() {
			// This call is required by the Designer.
			InitializeComponent();
		}

		public override void Install(IDictionary stateSaver) {
			base.Install(stateSaver);

			string sectionName = Context.Parameters["sectionName"];
			string provName = Context.Parameters["provName"];
			string assemblypath = Context.Parameters["assemblypath"];

			ProtectSection(sectionName, provName, assemblypath);
		}


		/// <summary>
		/// Failures of the GUID step, and failures to protect or save the section, are rethrown
		/// so the installation does not complete.
		/// </summary>
		private void ProtectSection(string sectionName, string provName, string exeFilePath) {
			System.Configuration.Configuration appConfig = ConfigurationManager.OpenExeConfiguration(exeFilePath);
			ConfigurationSection section = appConfig.GetSection(sectionName);
			AppSettingsSection appSettings = appConfig.AppSettings;

			SettingsProperty installGUIDSettingsProperty = DradeVik.Properties.Settings.Default.Properties["InstallGUID"];

			try {
				// Write a new GUID for InstallGUID default value.
				System.Guid newGUID = System.Guid.NewGuid( );
				// This changes only the in-memory default of this process; the persisted value
				// comes from the raw XML edit below.
				installGUIDSettingsProperty.DefaultValue = newGUID;
				
				// Write the new GUID to the user.config section.
				string sectionRawXml = section.SectionInformation.GetRawXml( );
				// The section ships with an all-zero GUID as a marker; replacing it gives each
				// installation its own InstallGUID.
				sectionRawXml = sectionRawXml.Replace( "00000000-0000-0000-0000-000000000000", newGUID.ToString( ) );
				section.SectionInformation.SetRawXml( sectionRawXml );

			} catch ( Exception ) {				
				throw;
			}

			if (appConfig != null) {
				try {
					// Protecting an already protected section is skipped so a repeated install
					// does not re-encrypt it.
					if (!section.SectionInformation.IsProtected) {
						section.SectionInformation.ProtectSection(provName);
					}
				} catch (Exception) {
					throw;
				}

				try {
					// ForceSave makes Save write the section even if the configuration system sees
					// no change, so the new GUID and encryption reach disk.
					section.SectionInformation.ForceSave = true;
					appConfig.Save(ConfigurationSaveMode.Modified);
				} catch (Exception) {
					throw;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
