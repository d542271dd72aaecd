/*
 * Miller–Rabin strong-probable-prime tests on BigInteger values. Test sends ProvablePrime to fixed
 * small bases and every other confidence to random bases. Both write n − 1 as d·2^s, then require
 * each base's a^d to be 1, or to reach n − 1 by squaring before reaching 1. GetSPPIterations sets
 * how many bases are tried.
 */
using Mono.Math;
namespace Mono.Math.Prime;

public sealed class PrimalityTests
{
	private PrimalityTests()
	{
	}

	private static int GetSPPIterations(object n, ConfidenceFactor confidence)
	{
		int num = ((Mono.Math.BigInteger)n).BitCount();
		// OnceInAMillion gives 3 rounds, OnceInTenMillions gives 12, ExtraFinal gives one per bit,
		// and any other value gives 1. The result is clamped to 1 through the bit count, so 12
		// rounds on a 5-bit n become 5.
		int num2 = ((confidence == ConfidenceFactor.OnceInAMillion) ? 3 : ((confidence == ConfidenceFactor.OnceInTenMillions) ? 12 : ((confidence != ConfidenceFactor.ExtraFinal) ? 1 : num)));
		return System.Math.Max(1, System.Math.Min(num2, num));
	}

	public static bool Test(Mono.Math.BigInteger n, ConfidenceFactor confidence)
	{
		if (confidence == ConfidenceFactor.ProvablePrime)
		{
			return SmallPrimeSppTest(n, confidence);
		}
		return RabinMillerTest(n, confidence);
	}

	public static bool RabinMillerTest(Mono.Math.BigInteger n, ConfidenceFactor confidence)
	{
		Mono.Math.BigInteger bigInteger = new Mono.Math.BigInteger(n);
		Mono.Math.BigInteger bigInteger2 = bigInteger - 1;
		// s counts the factors of two in n − 1, and d is the odd rest. For example, n = 13 gives
		// 12 = 3·2^2, so s = 2 and d = 3.
		int num = bigInteger2.LowestSetBit();
		Mono.Math.BigInteger bigInteger3 = bigInteger2 >> num;
		int num2 = bigInteger.BitCount();
		int gSPPIterations = GetSPPIterations(n, confidence);
		for (int i = 0; i < gSPPIterations; i++)
		{
			Mono.Math.BigInteger bigInteger4;
			do
			{
				bigInteger4 = Mono.Math.BigInteger.GenerateRandom(num2);
			}
			while (bigInteger4 < 2 || bigInteger4 >= bigInteger - 2);
			Mono.Math.BigInteger bigInteger5 = bigInteger4.ModPow(bigInteger3, bigInteger);
			if (bigInteger5 == 1u)
			{
				continue;
			}
			// A square reaching 1 before n − 1 is a nontrivial square root of 1, so n is
			// composite.
			for (int j = 0; j < num && bigInteger5 != bigInteger2; j++)
			{
				bigInteger5 = bigInteger5 * bigInteger5 % bigInteger;
				if (bigInteger5 == 1u)
				{
					return false;
				}
			}
			if (bigInteger5 != bigInteger2)
			{
				return false;
			}
		}
		return true;
	}

	public static bool SmallPrimeSppTest(Mono.Math.BigInteger bi, ConfidenceFactor confidence)
	{
		Mono.Math.BigInteger bigInteger = new Mono.Math.BigInteger(bi);
		Mono.Math.BigInteger bigInteger2 = bigInteger - 1;
		int num = bigInteger2.LowestSetBit();
		Mono.Math.BigInteger bigInteger3 = bigInteger2 >> num;
		int gSPPIterations = GetSPPIterations(bi, confidence);
		for (int i = 0; i < gSPPIterations; i++)
		{
			// Bases run 2, 3, 4, … in order, and the loop stops once a base reaches n − 1.
			Mono.Math.BigInteger bigInteger4 = new Mono.Math.BigInteger((uint)(i + 2));
			if (bigInteger4 >= bigInteger2)
			{
				break;
			}
			Mono.Math.BigInteger bigInteger5 = bigInteger4.ModPow(bigInteger3, bigInteger);
			if (bigInteger5 == 1u)
			{
				continue;
			}
			for (int j = 0; j < num && bigInteger5 != bigInteger2; j++)
			{
				bigInteger5 = bigInteger5 * bigInteger5 % bigInteger;
				if (bigInteger5 == 1u)
				{
					return false;
				}
			}
			if (bigInteger5 != bigInteger2)
			{
				return false;
			}
		}
		return true;
	}
}
