/*
 * Searches upward with Incr2 from an odd random start until a candidate passes three checks in
 * turn: trial division, the IsPrimeAcceptable hook, and PrimalityTest at the configured
 * Confidence. Subclasses shape the search by overriding GenerateSearchBase and IsPrimeAcceptable.
 */
using Mono.Math;
namespace Mono.Math.Prime.Generator;

public class SequentialSearchPrimeGeneratorBase : PrimeGeneratorBase
{
	public SequentialSearchPrimeGeneratorBase()
		: base()
	{
	}

	protected virtual Mono.Math.BigInteger GenerateSearchBase(int bits, object context)
	{
		Mono.Math.BigInteger bigInteger = Mono.Math.BigInteger.GenerateRandom(bits);
		bigInteger.SetBit(0u);
		return bigInteger;
	}

	public override Mono.Math.BigInteger GenerateNewPrime(int bits)
	{
		return GenerateNewPrime(bits, null);
	}

	public virtual Mono.Math.BigInteger GenerateNewPrime(int bits, object context)
	{
		Mono.Math.BigInteger bigInteger = GenerateSearchBase(bits, context);
		int num = TrialDivisionBounds;
		while (true)
		{
			bool flag = true;
			// Only odd divisors from 3 to TrialDivisionBounds are tried, since the start has bit 0
			// set. Any hit skips the costlier checks for this candidate.
			for (uint num2 = 3u; num2 <= num; num2 += 2u)
			{
				if (bigInteger % num2 == 0)
				{
					flag = false;
					break;
				}
			}
			if (flag && IsPrimeAcceptable(bigInteger, context) && PrimalityTest(bigInteger, Confidence))
			{
				return bigInteger;
			}
			bigInteger.Incr2();
		}
	}

	protected virtual bool IsPrimeAcceptable(Mono.Math.BigInteger bi, object context)
	{
		return true;
	}
}
