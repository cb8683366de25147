namespace SelteMex
{
	/// <summary>
	/// Implementers give the user their reward through incentivizeUsers.
	/// </summary>
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
