/*
 * Groups the enumerations for discount calculation, display rights and publish status, each with
 * explicit integer values.
 */
namespace RalraVan {
	public class Enums {
		public enum DiscountCalcMethod {
			DiscountsStack = 0,
			TakeHighestDiscount = 1,
			TakeLowestDiscount = 2,
		}
		public enum DisplayRights {
			Inactive = 0,
			AdminLevel = 1,
			StaffLevel = 2,
			Everyone = 3
		}
		public enum PublishStatus {
			Unpublished = 0,
			Published = 1,
			PublishByDate = 2
		}
	}
}
