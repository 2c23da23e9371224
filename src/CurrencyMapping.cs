/*
 * Entity linking an external key within an outer course domain to a local Currency, with optional
 * names. Both links are nullable, so a mapping can exist without either.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
    public class CurrencyMapping
	{
        [Key]
        public int ID { get; set; }

        public string OuterKey { get; set; }

        public virtual OuterCourseDomain Domain { get; set; }

        public int? DomainID { get; set; }

        [ForeignKey(nameof(Currency))]
        public CurrencyIds? CurrencyID { get; set; }

        public virtual Currency Currency { get; set; }

        public string Description { get; set; }

        public string Name { get; set; }

        public string BestName { get; set; }
    }
}
