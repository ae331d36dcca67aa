/*
 * Pairs a byte level code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class LevelViewModel
    {
        public byte LevelCode { get; set; }

        public string LevelName { get; set; }

        public bool IsSelected { get; set; }
    }
}
