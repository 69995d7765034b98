using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services.TeamDev
{
	/// <summary>
	/// Defines the contract for observers used when bringing changes using TeamDev.
	/// </summary>
	public interface IBringChangesObserver : IMergeObserver
	{

		/// <summary>
		/// Triggered when entities has been imported.  
		/// </summary>
		/// <param name="sender">The <see cref="ITeamDevClientBringChanges"/> item where changes are importing</param>
		/// <param name="args">Information about objects being imported.</param>
		void OnEntityImportFinish(object sender, EntityStatusArgs args);
	}
}
