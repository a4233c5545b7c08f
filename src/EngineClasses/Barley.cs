/*
 * Food resource whose maximum comes from the habitat's MaxBarley value.
 */
namespace CapstoneProject.EngineClasses
{
    class Barley : FoodResource
    {
        public Barley(Habitat habitat)
            :base(3390, 120, habitat.MaxBarley, 1, 400)
        {}
    }
}
