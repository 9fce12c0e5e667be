/*
 * Holds the ordered provider type lists that the module fills and that the two provider managers
 * resolve from the container.
 */
using Volo.Abp.Collections;

namespace IxvoLio.Abp.LowCode;

public class AbpLowCodeOption{
    public ITypeList<IDynamicEvalProvider> DynamicEvalProviders { get; } = new TypeList<IDynamicEvalProvider>();

    public ITypeList<IFieldTypeProvider> FieldTypeProviders { get; } = new TypeList<IFieldTypeProvider>();
}
