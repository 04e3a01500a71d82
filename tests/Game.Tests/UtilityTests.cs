// Tests of the small utilities every job leans on: Rate's weighted draw, AppUtil's language codes and
// Base64 (the ranking protocol), ColorHSV (the ranking plates' colours).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UtilityTests
{
	[Fact]
	public void LotDrawsByWeightAndNeverAZeroRate()
	{
		// Fixed seed so the 4000 draws, and the ratio checked below, repeat on every run.
		UnityEngine.Random.InitState(7);
		var datas = new List<Rate.LotData> { new Rate.LotData(0, "never"), new Rate.LotData(3, "often"), new Rate.LotData(0, "never"), new Rate.LotData(1, "seldom") };
		int[] counts = new int[4];
		for (int i = 0; i < 4000; i++)
			counts[Rate.Lot(datas)]++;

		Assert.Equal(0, counts[0] + counts[2]);
		// Weights 3 and 1 should give about 3000 against 1000 draws, and the band allows for
		// chance.
		Assert.InRange(counts[1] / (float)counts[3], 2.5f, 3.5f);
	}

	[Fact]
	public void LotOfNothingAssertsInADebugBuild()
	{
		Assert.Throws<Exception>(() => Rate.Lot(new List<Rate.LotData>()));
		// Weights that sum to zero throw too.
		Assert.Throws<Exception>(() => Rate.Lot(new List<Rate.LotData> { new Rate.LotData(0, 1) }));
	}

	[Fact]
	public void LanguageCodesGoBothWaysAndUnlistedOnesAreZero()
	{
		Assert.Equal(1, AppUtil.GetLanguageCode(SystemLanguage.Japanese));
		Assert.Equal(SystemLanguage.Italian, AppUtil.GetLanguage(AppUtil.GetLanguageCode(SystemLanguage.Italian)));
		// Dutch gets no code and reads as 0, and 0 maps back to Unknown.
		Assert.Equal(0, AppUtil.GetLanguageCode(SystemLanguage.Dutch));
		Assert.Equal(SystemLanguage.Unknown, AppUtil.GetLanguage(0));
	}

	[Fact]
	public void Base64KeepsNonAsciiText()
	{
		// The character's three UTF-8 bytes make exactly four Base64 characters, with no padding.
		Assert.Equal("44Kk", Base64.ToBase64("イ"));
		Assert.Equal("名前 name", Base64.FromBase64(Base64.ToBase64("名前 name")));
	}

	[Fact]
	public void HsvWrapsHueClampsTheRestAndReadsBack()
	{
		Color green = ColorHSV.FromHsv(120, 255, 255);
		Assert.Equal(new Color(0, 1, 0), green);
		// 480 wraps to hue 120 while 300 and 999 clamp to 255, so this is the same green.
		Assert.Equal(green, ColorHSV.FromHsv(480, 300, 999));
		Assert.Equal(ColorHSV.FromHsv(0, 0, 64), ColorHSV.FromHsv(-360, -5, 64));

		Color orange = ColorHSV.FromHsv(36, 255, 255);
		Assert.Equal(new[] { 36, 255, 255 }, new[] { orange.h(), orange.s(), orange.v() });
		// Offset adds 144 to hue 36, giving 180.
		Assert.Equal(180, orange.Offset(144, 0, 0).h());
	}
}
