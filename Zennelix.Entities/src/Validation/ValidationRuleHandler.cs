namespace Zennelix.Entities.Validation
{
    /// <summary>
    /// 定义验证规则委托
    /// </summary>
    /// <param name="target">验证目标对象</param>
    /// <param name="e">验证规则参数</param>
    /// <returns>True 通过，False 失败</returns>
    public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);
}
