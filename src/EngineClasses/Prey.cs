/*
 * Food resource built from fixed parameters and the habitat's MaxPrey.
 */
namespace CapstoneProject.EngineClasses
{
    class Prey : FoodResource
    {
        public Prey(Habitat habitat) 
            : base(13800, 235, habitat.MaxPrey, .7f, 100)
        {

        }


        
    }
}
