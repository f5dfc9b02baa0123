namespace Zennelix.Entities
{
    /// <summary>
    /// UserType事件委托
    /// </summary>
    /// <remarks>
    /// 用于UserType事件触发之用
    /// </remarks>
    public delegate void UserTypeEventHandler(object sender, UserTypeEventArgs e);
}
