namespace EJuiceCalculator
{
	using SelroFen;
	/// <summary>
	/// One recipe line holding the same amount in millilitres, drops and grams. Setting any one
	/// recomputes the other two.
	/// </summary>
	public class BuildRecipeControlEntry
	{
		private decimal totalVolume;
		private decimal totalDrops;
		private decimal totalGrams;
		
		public decimal RecipeTotalVolume;
		public Ingredient TheIngredient;
		
		public decimal TotalVolume
		{
			get
			{
				return this.totalVolume;
			}
			set
			{
				this.SetTotalVolume(value);
			}
		}
		
		public decimal TotalDrops
		{
			get
			{
				return this.totalDrops;
			}
			set
			{
				this.SetTotalDrops(value);
			}
		}
		
		public decimal TotalGrams
		{
			get
			{
				return this.totalGrams;
			}
			set
			{
				this.SetTotalGrams(value);
			}
		}
		
		public decimal RecipeVolumePercentage
		{
			get
			{
				// A recipe total of zero gives a zero share instead of a division by zero. The
				// share is a fraction, so 5 ml of a 50 ml recipe is 0.1, not 10.
				if(this.RecipeTotalVolume == decimal.Zero)
					return decimal.Zero;
				else
					return this.TotalVolume / this.RecipeTotalVolume;
			}
		}
		
		private void SetTotalVolume(decimal tVolume)
		{
			
			this.totalVolume = tVolume;
			
			// Checks to see that we have an ingredient to work with and if not
			// set other values to zero.
			if(this.TheIngredient == null)
			{
				// Without an ingredient the other two amounts are zeroed, so a null ingredient
				// never leaves stale figures from an earlier one.
				this.totalDrops = new decimal();
				this.totalGrams = new decimal();
				return;
			}
			
			this.totalDrops = this.totalVolume * this.TheIngredient.DefaultDropsPerML;
			this.totalGrams = this.totalVolume * this.TheIngredient.DefaultGramsPerML;
		}
		
		private void SetTotalDrops(decimal tDrops)
		{
			
			this.totalDrops = tDrops;
			
			// Checks to see that we have an ingredient to work with and if not
			// set other values to zero.
			if(this.TheIngredient == null)
			{
				this.totalVolume = new decimal();
				this.totalGrams = new decimal();
				return;
			}
			
			// Volume is derived first so grams come from millilitres. Example: 40 drops at 20
			// drops per ml gives 2 ml, and at 1.26 grams per ml that is 2.52 g.
			this.totalVolume = tDrops / this.TheIngredient.DefaultDropsPerML;
			this.totalGrams = this.totalVolume * this.TheIngredient.DefaultGramsPerML;
		}
		
		private void SetTotalGrams(decimal tGrams)
		{
			
			this.totalGrams = tGrams;
			
			// Checks to see that we have an ingredient to work with and if not
			// set other values to zero.
			if(this.TheIngredient == null)
			{
				this.totalVolume = new decimal();
				this.totalDrops = new decimal();
				return;
			}
			
			this.totalVolume = tGrams / this.TheIngredient.DefaultGramsPerML;
			this.totalDrops = this.totalVolume * this.TheIngredient.DefaultDropsPerML;
		}
	}
}
