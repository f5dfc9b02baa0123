#region Using directives


#endregion

namespace Zennelix.Entities
{
	/// <summary>
	/// Represents a ServiceEvaluation entity event.
	/// </summary>
	public delegate void ServiceEvaluationEventHandler(object sender, ServiceEvaluationEventArgs e);
}
