/*
 * Marks a class as application settings; it declares no member.
 */
namespace AlbeLix.Interfaces
{
    public interface ISettings
    {
    }
}
