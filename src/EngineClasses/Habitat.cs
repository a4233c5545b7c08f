/*
 * Plain data holder for a named habitat type and its maximum prey, barley and farm values. Food
 * resources read these values as their capacities.
 */
namespace CapstoneProject.EngineClasses
{
    class Habitat
    {
        private World world;
        private string name;
        private float maxPrey, maxBarley, maxFarm;
        public string Name { get { return name; } }
        public float MaxPrey { get { return maxPrey; } }
        public float MaxBarley { get { return maxBarley; } }
        public float MaxFarm { get { return maxFarm; } }

        public Habitat(World world, string name, float maxPrey, float maxBarley, float maxFarm)
        {
            this.world = world;
            this.name = name;
            this.maxPrey = maxPrey;
            this.maxBarley = maxBarley;
            this.maxFarm = maxFarm;
        }
    }
}
