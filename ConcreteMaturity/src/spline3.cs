using System;

namespace ConcreteMaturity
{
	/// <summary>
	/// Akima spline through the points of a maturity curve (TTF to strength). The coefficient
	/// array holds the number of points n, the n sorted x values, then for each of the n - 1
	/// segments the coefficients of its cubic a + b*t + c*t^2 + d*t^3 (t = x - x[k]).
	/// </summary>
	public static class spline3
	{
		/// <summary>Builds the spline of the first n points (at least 5; x in any order).</summary>
		public static void buildakimaspline(double[] x, double[] y, int n, ref double[] c)
		{
			if (n < 5)
				throw new ArgumentException("An Akima spline needs at least 5 points.");
			double[] xs = new double[n], ys = new double[n];
			Array.Copy(x, xs, n);
			Array.Copy(y, ys, n);
			Array.Sort(xs, ys);
			// Slopes of the segments, two extra at each end extrapolated linearly: m[i + 2] is the
			// slope from point i to point i + 1.
			double[] m = new double[n + 3];
			for (int i = 0; i < n - 1; i++)
				m[i + 2] = (ys[i + 1] - ys[i]) / (xs[i + 1] - xs[i]);
			m[1] = 2 * m[2] - m[3];
			m[0] = 2 * m[1] - m[2];
			m[n + 1] = 2 * m[n] - m[n - 1];
			m[n + 2] = 2 * m[n + 1] - m[n];
			double[] d = new double[n];
			for (int i = 0; i < n; i++)
			{
				double w1 = Math.Abs(m[i + 3] - m[i + 2]), w2 = Math.Abs(m[i + 1] - m[i]);
				d[i] = w1 + w2 == 0 ? (m[i + 1] + m[i + 2]) / 2 : (w1 * m[i + 1] + w2 * m[i + 2]) / (w1 + w2);
			}
			c = new double[1 + n + 4 * (n - 1)];
			c[0] = n;
			Array.Copy(xs, 0, c, 1, n);
			for (int k = 0; k < n - 1; k++)
			{
				double h = xs[k + 1] - xs[k];
				int j = 1 + n + 4 * k;
				c[j] = ys[k];
				c[j + 1] = d[k];
				c[j + 2] = (3 * m[k + 2] - 2 * d[k] - d[k + 1]) / h;
				c[j + 3] = (d[k] + d[k + 1] - 2 * m[k + 2]) / (h * h);
			}
		}

		/// <summary>The spline's value at x; beyond the ends the end cubics go on.</summary>
		public static double splineinterpolation(ref double[] c, double x)
		{
			int n = (int)c[0];
			int lo = 0, hi = n - 2;
			while (lo < hi)
			{
				int mid = (lo + hi + 1) / 2;
				if (c[1 + mid] <= x)
					lo = mid;
				else
					hi = mid - 1;
			}
			double t = x - c[1 + lo];
			int j = 1 + n + 4 * lo;
			return c[j] + t * (c[j + 1] + t * (c[j + 2] + t * c[j + 3]));
		}
	}
}
