namespace DrareDor
{
	/// <summary>
	/// The new-scenario dialog fPredictEdit opens: a scenario name and its first end-user
	/// connection, saved through cSettings once check accepts them.
	/// </summary>
	public class fPredictScenario : fPredictItem
	{
		// constructor
		public fPredictScenario() : base(null, null)
		{
		}
	}
}
