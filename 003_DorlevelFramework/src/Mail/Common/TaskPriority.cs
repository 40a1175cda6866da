/*
 * Three priority levels with implicit values Low 0, Normal 1 and High 2.
 */
namespace Dorlevel.Framework.Mail.Common
{
    public enum TaskPriority
    {
        Low,
        Normal,
        High
    }
}
