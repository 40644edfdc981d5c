/*
 * Contract for curve algorithms that map input points to output points; the ref parameter lets an
 * implementation replace the caller's list.
 */
using System.Collections.Generic;
using OxyPlot;

namespace BELTEDEX
{
	/// <summary>
	/// 定义一个接口
	/// </summary>
	public interface AlgorithmInterface
	{
		List<DataPoint> GetAlgorithmData(DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<double> lstX = null);
	}
}
