using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MelsaNex;
using Xunit;
using Kernel = MelsaNex.USBComm.MimerelKernel;

namespace Tests
{
	/// <summary>
	/// The Manager's kernel against the ZCAN4USB stand-in (bin/libZCAN4USB.so). Each test gives the
	/// stand-in its own ECU and engine files; InitCanCommunication resets the adapter, which makes
	/// the stand-in read its ECU file again, so no test depends on another's leftovers.
	/// </summary>
	public class KernelTests : StandInFiles
	{
		public KernelTests()
		{
			// A Manager form loaded by another test leaves its handlers, which need a screen, on
			// the kernel's static events.
			foreach (string name in new[] { "OnMapInfoChanged", "OnMapInfoSent", "OnConfParametersChanged", "OnFuelModeChanged" })
				typeof(Kernel).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		// The steps of the Manager's state machine from noCanDevice to Connected.
		static void Connect()
		{
			Assert.True(Kernel.InitCanCommunication());
			Assert.True(Kernel.ClearCANBuffer());
			Assert.True(Kernel.ReadConfiguration());
			Assert.True(Kernel.ReadSetParameters());
			Assert.True(Kernel.ReadMapParameters());
		}

		// Reads status frames, as the Manager's timer does, until one of the given type came.
		static void Frame(USBComm.Information_Type type)
		{
			for (int i = 0; i < 6; i++)
				if (Kernel.RefreshSystemStatus() == type) return;
			Assert.Fail("no " + type + " frame");
		}

		[Fact]
		public void ConnectingReadsVersionDateSetsAndMap()
		{
			var lines = new List<string> { "version=9", "date=2011-03-07", "set0=1 2 3 4 5 6 7", "set1=11 12 13 14 15 16 17", "set2=21 22 23 24 25 26 27" };
			for (int r = 0; r < 17; r++)
				lines.Add("map" + r + "=" + string.Join(" ", Enumerable.Range(r * 10, 10)));
			File.WriteAllLines(ecuFile, lines);
			Connect();
			Assert.Equal(9, Kernel.ECUVersion);
			Assert.Equal(new DateTime(2011, 3, 7), Kernel.ProductionDate);
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 7; c++)
					Assert.Equal(r * 10 + c + 1, Kernel.SetInfo[r, c]);
				Assert.Equal(r, Kernel.SetInfo[r, 7]);
			}
			for (int r = 0; r < 17; r++)
				for (int c = 0; c < 10; c++)
					Assert.Equal(r * 10 + c, Kernel.MapInfo[r, c]);
		}

		[Fact]
		public void SavedSetsAndMapAreReadBackAfterAReset()
		{
			Connect();
			Kernel.SetParameters.Set1 = 40;
			Kernel.SetParameters.CylinderCount = Kernel.setParameters.cylinderCount.Cyl6;
			Kernel.SetParameters.Lag3 = 9;
			Kernel.MapInfo[7, 3] = 111;
			Kernel.MapInfo[16, 9] = 99;
			Assert.True(Kernel.SaveSetParameters());
			Assert.True(Kernel.SaveMapParameters());
			Kernel.MapInfo[4, 1] = 55;
			Kernel.MapInfo[4, 2] = 66;
			Assert.True(Kernel.SaveSingleMapParameter(0, 4));
			Array.Clear(Kernel.SetInfo, 0, Kernel.SetInfo.Length);
			Array.Clear(Kernel.MapInfo, 0, Kernel.MapInfo.Length);
			Connect();
			Assert.Equal(40, Kernel.SetParameters.Set1);
			Assert.Equal(Kernel.setParameters.cylinderCount.Cyl6, Kernel.SetParameters.CylinderCount);
			Assert.Equal(9, Kernel.SetParameters.Lag3);
			Assert.Equal(111, Kernel.MapInfo[7, 3]);
			Assert.Equal(99, Kernel.MapInfo[16, 9]);
			// A single-cell save sends column 1 of the row only.
			Assert.Equal(55, Kernel.MapInfo[4, 1]);
			Assert.Equal(229, Kernel.MapInfo[4, 2]);
		}

		[Theory]
		[InlineData(14, 8)]
		[InlineData(7, 16)]
		public void StatusFrameChecksumIsCheckedFromVersion8(int version, int gasolineAfterBadSum)
		{
			File.WriteAllText(ecuFile, "version=" + version + "\n");
			File.WriteAllText(engineFile, "gasoline_ms=2.048\n");
			Connect();
			Frame(USBComm.Information_Type.FuelFirst4);
			Assert.Equal(8, Kernel.GasolineInjectorFromEQU[0]);
			File.WriteAllText(engineFile, "gasoline_ms=4.096\nbadsum=1\n");
			Frame(USBComm.Information_Type.FuelFirst4);
			Assert.Equal(gasolineAfterBadSum, Kernel.GasolineInjectorFromEQU[0]);
		}

		[Fact]
		public void FuelStopInjectorAndState4CommandsReachTheEcu()
		{
			File.WriteAllText(ecuFile, "fuel=0\nstate4=2\n");
			Connect();
			Frame(USBComm.Information_Type.SingleParemeters);
			Assert.Equal(USBComm.Fuel_Mode.Gasoline, Kernel.FuelMode);
			Frame(USBComm.Information_Type.LPGFirst4);
			Assert.Equal(2, Kernel.EcuState4);
			Assert.True(Kernel.ChangeToLPG());
			Assert.True(Kernel.StopInjector(2));
			Assert.True(Kernel.SetState4_ECU(5, true));
			Frame(USBComm.Information_Type.SingleParemeters);
			Assert.Equal(USBComm.Fuel_Mode.Lpg, Kernel.FuelMode);
			Frame(USBComm.Information_Type.LPGFirst4);
			Assert.Equal(0x22, Kernel.EcuState4);
			Assert.NotEqual(0, Kernel.LPGInjectorFromEQU[0]);
			Assert.Equal(0, Kernel.LPGInjectorFromEQU[1]);
		}
	}
}
