using System;
using System.Collections.Generic;
using System.Drawing;

namespace PririVel.Util {
	/// <summary>
	/// 2次元ベクトルを操作する構造体です
	/// </summary>
	public struct Vector2D {
		/// <summary>
		/// 値。X座標
		/// </summary>
		public float X;

		/// <summary>
		/// 値。Y座標
		/// </summary>
		public float Y;

		/// <summary>
		/// x,y値を指定して初期化するコンストラクタです
		/// </summary>
		/// <param name="x">x座標</param>
		/// <param name="y">y座標</param>
		public Vector2D(float x, float y) {
			X = x;
			Y = y;
		}

		/// <summary>
		/// Point値を指定して初期化するコンストラクタです
		/// </summary>
		/// <param name="p">座標</param>
		public Vector2D(PointF p) {
			X = p.X;
			Y = p.Y;
		}

		/// <summary>
		/// 長さ。ベクトルの絶対値
		/// </summary>
		public float Length {
			get {
				return (float)Math.Sqrt(X * X + Y * Y);
			}
		}

		/// <summary>
		/// 長さの平方。ベクトルの絶対値の二乗
		/// </summary>
		public float LengthSq {
			get {
				return X * X + Y * Y;
			}
		}

		/// <summary>
		/// ベクトルを単位ベクトルにします。
		/// </summary>
		public void Normalize() {
			float length = Length;
			// A zero vector (length 0) or a NaN input is reset to (0,0).
			if (length == 0 || float.IsNaN(length)) {
				X = 0;
				Y = 0;
			} else {
				X /= length;
				Y /= length;
			}
		}

		/// <summary>
		/// PointF型の値を返却します
		/// </summary>
		public PointF PointF {
			get {
				return new PointF(X, Y);
			}
		}

		//--- オペレータ

		/// <summary>
		/// ベクトルの加算演算
		/// </summary>
		public static Vector2D operator +(Vector2D left, Vector2D right) {
			return new Vector2D(left.X + right.X, left.Y + right.Y);
		}

		/// <summary>
		/// ベクトルの減算演算
		/// </summary>
		public static Vector2D operator -(Vector2D left, Vector2D right) {
			return new Vector2D(left.X - right.X, left.Y - right.Y);
		}

		/// <summary>
		/// 内積演算
		/// </summary>
		public static float operator *(Vector2D left, Vector2D right) {
			return left.X * right.X + left.Y * right.Y;
		}

		/// <summary>
		/// ベクトルの定数倍
		/// </summary>
		public static Vector2D operator *(float left, Vector2D right) {
			return new Vector2D(left * right.X, left * right.Y);
		}

		/// <summary>
		/// ベクトルの定数倍
		/// </summary>
		public static Vector2D operator *(Vector2D left, float right) {
			return new Vector2D(right * left.X, right * left.Y);
		}

		/// <summary>
		/// ベクトルの定数分の１
		/// </summary>
		public static Vector2D operator /(Vector2D left, float right) {
			return new Vector2D(left.X / right, left.Y / right);
		}

		/// <summary>
		/// ベクトルから単位ベクトルを作成
		/// </summary>
		public static Vector2D Normalize(Vector2D v) {
			float length = v.Length;
			// Unlike the instance Normalize, a zero vector yields NaN components.
			return new Vector2D(v.X / length, v.Y / length);
		}

		/// <summary>
		/// x1 * y2 - x2 * y1 ベクトルの外積演算子
		/// </summary>
		public static float operator ^(Vector2D left, Vector2D right) {

			return left.X * right.Y - right.X * left.Y;
		}

		/// <summary>
		/// 比較演算
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj) {
			if (obj is Vector2D) {
				Vector2D right = (Vector2D)obj;
				// Equality is exact: any nonzero difference, however small, makes the vectors
				// unequal, and GetHashCode is not overridden to match.
				if ((this - right).Length == 0) {
					return true;
				}
			}
			return false;
		}
		public float DistanceToLine(Vector2D p1, Vector2D p2) {
			if (p1.Equals(p2)) {
				return (p1 - this).Length;
			} else {
				Vector2D v = p2 - p1;
				float l = v.Length;
				v /= l;

				Vector2D v1 = (this - p1);
				// dot is the projection onto the segment clamped to [0, l], so the distance is to
				// the nearest point of the segment, not the infinite line. For p1=(0,0), p2=(4,0),
				// this=(6,3): dot clamps 6 to 4, distance is 3.605.
				float dot = v1 * v;
				if (dot < 0) dot = 0;
				if (dot > l) dot = l;
				Vector2D v2 = dot * v;
				return (v1 - v2).Length;
			}
		}

		/// <summary>
		/// 現在の座標からの距離が指定された距離に収まっているか
		/// 線分上を通過しているか
		/// </summary>
		public bool IntersectLinesegment(Vector2D p1, Vector2D p2, float d) {
			Vector2D v = p2 - p1;
			float l = v.Length;
			v.Normalize();

			Vector2D v1 = (this - p1);
			// Same clamped projection as DistanceToLine; when p1 == p2, v normalizes to (0,0) and
			// the distance is to p1. The comparison is strict, so a point exactly d away is outside.
			float dot = v1 * v;
			if (dot < 0) dot = 0;
			if (dot > l) dot = l;
			Vector2D v2 = dot * v;
			return (v1 - v2).Length < d;
		}

		//--- ユーティリティ

		/// <summary>
		/// 文字列化
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return X.ToString() + " , " + Y.ToString();
		}

		/// <summary>
		/// 線分と線分が交差しているか
		/// </summary>
		public static bool IsIntersectLinesegmentToLinesegment(Vector2D l1p1, Vector2D l1p2, Vector2D l2p1, Vector2D l2p2) {
			// Each segment's endpoints must lie strictly on opposite sides of the other's line;
			// touching or collinear segments give false.
			bool ret =
				((l1p1.X - l1p2.X) * (l2p1.Y - l1p1.Y) +
				(l1p1.Y - l1p2.Y) * (l1p1.X - l2p1.X))
			   *
				((l1p1.X - l1p2.X) * (l2p2.Y - l1p1.Y) +
				(l1p1.Y - l1p2.Y) * (l1p1.X - l2p2.X))
				< 0;
			if (ret) {
				ret =
					((l2p1.X - l2p2.X) * (l1p1.Y - l2p1.Y) +
					(l2p1.Y - l2p2.Y) * (l2p1.X - l1p1.X))
				   *
					((l2p1.X - l2p2.X) * (l1p2.Y - l2p1.Y) +
					(l2p1.Y - l2p2.Y) * (l2p1.X - l1p2.X))
					< 0;
				if (ret) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 線分と線分が交差しているか
		/// </summary>
		/// <param name="intersect">交点。交差してなければ(0,0)</param>
		/// <param name="pointA">線分１の端点１</param>
		/// <param name="pointB">線分１の端点２</param>
		/// <param name="pointC">線分２の端点１</param>
		/// <param name="pointD">線分２の端点２</param>
		public static bool IntersectLinesegmentToLinesegment(out Vector2D intersect,
																Vector2D pointA,
																Vector2D pointB,
																Vector2D pointC,
																Vector2D pointD) {
			// 初期化
			intersect = new Vector2D(0, 0);

			// 交点を求める
			float s1 = (pointB.X - pointA.X) * (pointD.Y - pointC.Y) -
							(pointB.Y - pointA.Y) * (pointD.X - pointC.X);
			// Parallel or collinear segments have a zero determinant and report no intersection.
			if (0 == s1) {
				return false;
			} else {
				Vector2D ca = pointC - pointA;

				float x = ((pointD.Y - pointC.Y) * ca.X -
							(pointD.X - pointC.X) * ca.Y) / s1;

				float y = ((pointB.Y - pointA.Y) * ca.X -
							(pointB.X - pointA.X) * ca.Y) / s1;

				// x and y are the parameters along AB and CD; intersect stays (0,0) when the
				// result is false.
				if (x < 0 || x > 1 || y < 0 || y > 1)
					return false;

				intersect = pointA + x * (pointB - pointA);

				// 誤差補正
				if (pointA.X == pointB.X) {
					intersect.X = pointA.X;
				}
				if (pointC.X == pointD.X) {
					intersect.X = pointC.X;
				}
				if (pointA.Y == pointB.Y) {
					intersect.Y = pointA.Y;
				}
				if (pointC.Y == pointD.Y) {
					intersect.Y = pointC.Y;
				}
				return true;
			}
		}

		/// <summary>
		/// 始点と終点が等しい曲線にpointが内包されているかどうか
		/// </summary>
		public static bool IsCurveEnclocingPoint(List<Vector2D> curve, Vector2D point) {
			try {
				int count = 0;
				int curveLength = curve.Count;
				for (int i = 0; i < curveLength; i++) {
					int k = i + 1;
					// Wraps the last vertex back to the first, so the curve need not repeat its
					// start point.
					if (k >= curve.Count) k -= curve.Count;
					Vector2D p1 = curve[i];
					Vector2D p2 = curve[k];

					//  始点か終点と等しい場合
					if (p1.Equals(point) || p2.Equals(point)) {
						return true;
					}

					// Ray casting toward +X: an odd number of crossed edges means inside. Each Y
					// test uses > on one end and <= on the other so a vertex on the ray is counted
					// once.
					if (p1.X > point.X && p2.X > point.X) {
						// 辺全体が右側にある場合
						if ((p1.Y > point.Y && p2.Y <= point.Y)
							|| (p1.Y <= point.Y && p2.Y > point.Y))
							count++;
					} else if (p1.X > point.X || p2.X > point.X) {
						// 終端が重なっている場合
						if ((p1.Y > point.Y && p2.Y <= point.Y)
							|| (p1.Y <= point.Y && p2.Y > point.Y)) {

							// 位相を調べる
							Vector2D tmpp1 = p1 - point;
							Vector2D tmpp2 = p2 - point;
							// When p2 is at the point's height, dividing by tmpp2.Y would be division
							// by zero, so that case is counted directly: crossed only right of the point.
							if (tmpp2.Y == 0) {
								// p2のYが0と同じになるのを防止
								if (tmpp2.X > 0) count++;
							} else if ((tmpp1.X - (tmpp1.Y * (tmpp2.X / tmpp2.Y))) > 0) {
								// 位相角度を調べて右側にいれば交差している
								count++;
							}
						}
					}
				}

				if (count % 2 == 0) {
					return false;
				}
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// アークコサインのテーブル。ゲームでは速度が命
		/// </summary>
		private static void createAcosTable() {
			if (acosTable != null) return;
			acosTable = new float[201];
			for (int i = 0; i < acosTable.Length; i++) {
				// Table holds 201 entries for inputs -1 to 1 in steps of 0.01; index i maps to
				// i/100 - 1, e.g. index 150 is acos(0.5).
				acosTable[i] = (float)Math.Acos(i / 100.0 - 1);
			}
		}

		private static float AcosFromTable(float f) {
			createAcosTable();
			if (f > 1) f = 1;
			if (f < -1) f = -1;
			// Truncation rounds toward -1; f=0.567 reads index 156, acos(0.56). The clamps keep
			// the index in 0..200.
			return acosTable[(int)((f + 1) * 100)];
		}

		// ラジアンで角度取得
		public static float GetAngleFast(Vector2D prev, Vector2D p, Vector2D next) {
			if (p.Equals(prev) || p.Equals(next)) return 0;
			float inner = Normalize(p - prev)
						* Normalize(next - p);
			return AcosFromTable(inner);
		}
		public static float GetAngleFast(Vector2D A, Vector2D B) {
			if (A.X == 0 && A.Y == 0 ||
				B.X == 0 && B.Y == 0) return 0;
			float inner = Normalize(A) * Normalize(B);
			return AcosFromTable(inner);
		}
		public static double GetAngle(Vector2D A, Vector2D B) {
			if (A.X == 0 && A.Y == 0 ||
				B.X == 0 && B.Y == 0) return 0;
			float dot = A * B;
			double u = dot / (Math.Sqrt(A.X * A.X + A.Y * A.Y) * Math.Sqrt(B.X * B.X + B.Y * B.Y));
			// Clamping guards Acos against rounding slightly beyond ±1, which would give NaN.
			u = Math.Max(-1, u);
			u = Math.Min(1, u);
			return Math.Acos(u);
		}
		public static double GetAngle(Vector2D prev, Vector2D p, Vector2D next) {
			if (p.Equals(prev) || p.Equals(next)) return 0;
			float inner = Normalize(p - prev)
						* Normalize(next - p);
			// Clamped as in GetAngle(A, B), so rounding just past ±1 does not give NaN.
			return Math.Acos(Math.Max(-1, Math.Min(1, inner)));
		}

		// ベクトル外積の符号を求める
		public static int GetSign(Vector2D prev, Vector2D p, Vector2D next) {
			// Positive or negative gives the turning side of prev-p-next; 0 means collinear.
			return Math.Sign((prev - p) ^ (next - p));
		}

		private static float[] acosTable = null;
	}
}
