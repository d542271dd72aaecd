/*
 * Picks a random odd starting point of the requested bit length for the inherited sequential prime
 * search.
 */
using Mono.Math;
namespace Mono.Math.Prime.Generator;

public class NextPrimeFinder : SequentialSearchPrimeGeneratorBase
{
	public NextPrimeFinder()
		: base()
	{
	}

	protected override Mono.Math.BigInteger GenerateSearchBase(int bits, object Context)
	{
		Mono.Math.BigInteger bigInteger = Mono.Math.BigInteger.GenerateRandom(bits);
		bigInteger.SetBit(0u);
		return bigInteger;
	}
}
