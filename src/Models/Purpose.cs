/*
 * What an application is built for, as AppInformation.Purpose; no value is named yet.
 */
namespace AlbeLix.Models
{
    public enum Purpose
    {
    }
}
