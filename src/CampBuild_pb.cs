/*
 * Defines the camp building types and the four stone colour levels, numbered from 1.
 */
namespace MasterServerLib
{
    public enum CampBuildType
    {
        Acquisiton = 1,
            
        Blessing = 2
    }
  
    public enum CampBuildStoneColor
    {
        White = 1,
            
        Green = 2,
            
        Blue = 3,
            
        Purple = 4
    }
  
}
