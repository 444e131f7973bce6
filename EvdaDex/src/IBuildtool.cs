/*
 * Declares the contract for starting a build and attempting to abort it.
 */
namespace EvdaDex 
{
    public interface IBuildtool
    {
        void StartBuild();
        bool AbortBuild();
    }
    

}
