using System;

namespace xWorkout
{
    /// <summary>
    /// One exercise of the workout. Type 1 is weights (Sets, Reps), Type 2 is cardio (Time,
    /// Intensity); any other Type appears in neither table. Fields not given stay null.
    /// </summary>
    class Exercise
    {
        public int Type;
        public String Name;
        public String Sets;
        public String Reps;
        public String Time;
        public String Intensity;
    }
}
