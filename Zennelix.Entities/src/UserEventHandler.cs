namespace Zennelix.Entities
{
    /// <summary>
    /// User事件委托
    /// </summary>
    /// <remarks>
    /// 用于User事件触发之用
    /// </remarks>
    public delegate void UserEventHandler(object sender, UserEventArgs e);
}
