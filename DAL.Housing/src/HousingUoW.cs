using BLL.Housing;

namespace DAL.Housing
{
    public class HousingUoW : IHousingUoW
    {
        private readonly HousingEntities _context;

        public HousingUoW(HousingEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// return 1 id save in case no change find 0 record affected
        /// </summary>
        /// <returns></returns>
        public int Commit()
        {
            // SaveChanges returns the number of rows written to the database.
            var count = _context.SaveChanges();
            if (count == 0)
            {
                // Zero is turned into 1 so that callers treating 0 as failure accept a save with
                // nothing to write. A result of 1 therefore cannot tell a save with no changes
                // from a one-row save.
                count = 1;//to go thro and continue success 1 means operation done save or no changes to save
            }
            return count;
        }
    }
}
