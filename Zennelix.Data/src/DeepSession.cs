namespace Zennelix.Data
{
	/// <summary>
	/// The state of one DeepLoad or DeepSave walk over an object graph.
	/// </summary>
	public class DeepSession
	{
	}
}
