namespace galveRio.Common.Contracts.ModelFieldAttribute.Validation
{
	/// <summary>
	/// Whether an API model member must be given.
	/// </summary>
	public enum Obligatority
	{
		Required,
		Optional
	}
}
