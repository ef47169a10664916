// Stand-in for the Meta.Numerics library (Meta.Numerics.Matrices), which is not available here.
// It has only the members the program calls; the arithmetic, inverse and eigen-decomposition are
// handed on to MathNet.Numerics.

using System;
using System.Collections;
using System.Collections.Generic;
using MathMatrix = MathNet.Numerics.LinearAlgebra.Matrix<double>;
using MathVector = MathNet.Numerics.LinearAlgebra.Vector<double>;

namespace Meta.Numerics
{
    /// <summary>
    /// Complex, matrix and eigensystem types backed by MathNet.Numerics. Every matrix operator,
    /// transpose and inverse wraps MathNet's result in a new object, while the indexer reads and
    /// writes the wrapped matrix in place. Inverse throws DivideByZeroException when the LU
    /// determinant is zero or any entry of the inverse is NaN or infinite. The eigensystem turns
    /// MathNet's real eigenvector columns into complex vectors. A real eigenvalue's column gets
    /// zero imaginary parts. A complex pair's two columns become conjugate vectors, and eigenvalue
    /// j gets the sign with the smaller residual norm of A·v − λ·v.
    /// </summary>
    public struct Complex
    {
        public Complex(double re, double im)
        {
            Re = re;
            Im = im;
        }

        public double Re { get; }
        public double Im { get; }

        public static implicit operator Complex(double x)
        {
            return new Complex(x, 0.0);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.Re * b.Re - a.Im * b.Im, a.Re * b.Im + a.Im * b.Re);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.Re - b.Re, a.Im - b.Im);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", Re, Im);
        }
    }
}

namespace Meta.Numerics.Matrices
{
    public class Matrix
    {
        protected readonly MathMatrix _values;

        public Matrix(int rowCount, int columnCount)
            : this(MathMatrix.Build.Dense(rowCount, columnCount))
        {
        }

        internal Matrix(MathMatrix values)
        {
            _values = values;
        }

        public int RowCount => _values.RowCount;
        public int ColumnCount => _values.ColumnCount;

        public double this[int row, int column]
        {
            get { return _values[row, column]; }
            set { _values[row, column] = value; }
        }

        public Matrix Transpose()
        {
            return new Matrix(_values.Transpose());
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            return new Matrix(a._values * b._values);
        }
    }

    public class SquareMatrix : Matrix
    {
        public SquareMatrix(int dimension)
            : base(dimension, dimension)
        {
        }

        private SquareMatrix(MathMatrix values)
            : base(values)
        {
        }

        public int Dimension => _values.RowCount;

        public new SquareMatrix Transpose()
        {
            return new SquareMatrix(_values.Transpose());
        }

        /// <summary>
        /// Throws DivideByZeroException when the matrix is singular.
        /// </summary>
        public SquareMatrix Inverse()
        {
            var lu = _values.LU();
            if (lu.Determinant == 0.0)
            {
                throw new DivideByZeroException("The matrix is singular.");
            }
            MathMatrix inverse = lu.Inverse();
            foreach (double x in inverse.Enumerate())
            {
                if (double.IsNaN(x) || double.IsInfinity(x))
                {
                    throw new DivideByZeroException("The matrix is singular.");
                }
            }
            return new SquareMatrix(inverse);
        }

        /// <summary>
        /// Eigenvalues and eigenvectors of a general (not necessarily symmetric) matrix.
        /// </summary>
        public ComplexEigensystem Eigensystem()
        {
            return new ComplexEigensystem(_values);
        }

        public static SquareMatrix operator *(SquareMatrix a, SquareMatrix b)
        {
            return new SquareMatrix(a._values * b._values);
        }

        public static SquareMatrix operator *(double x, SquareMatrix a)
        {
            return new SquareMatrix(x * a._values);
        }

        public static SquareMatrix operator +(SquareMatrix a, SquareMatrix b)
        {
            return new SquareMatrix(a._values + b._values);
        }
    }

    public sealed class Vector<T> : IEnumerable<T>
    {
        private readonly T[] _items;

        internal Vector(T[] items)
        {
            _items = items;
        }

        public int Dimension => _items.Length;

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)_items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Eigenvector n belongs to eigenvalue n, in the order MathNet returns them. An eigenvector
    /// of a real eigenvalue has imaginary parts exactly zero.
    /// </summary>
    public sealed class ComplexEigensystem
    {
        private readonly Complex[][] _vectors;

        internal ComplexEigensystem(MathMatrix a)
        {
            var evd = a.Evd(MathNet.Numerics.LinearAlgebra.Symmetricity.Asymmetric);
            int n = a.RowCount;
            _vectors = new Complex[n][];

            for (int j = 0; j < n; j++)
            {
                System.Numerics.Complex lambda = evd.EigenValues[j];
                MathVector re = evd.EigenVectors.Column(j);
                if (lambda.Imaginary == 0.0)
                {
                    _vectors[j] = ToComplex(re, null, 1.0);
                    continue;
                }

                // A complex pair is stored in two adjacent columns as the real and imaginary
                // parts of one eigenvector; the other eigenvector of the pair is its conjugate.
                // The residual decides which of the two belongs to eigenvalue j.
                if (j + 1 >= n)
                {
                    throw new InvalidOperationException("Unpaired complex eigenvalue.");
                }
                MathVector im = evd.EigenVectors.Column(j + 1);
                MathVector are = a * re;
                MathVector aim = a * im;
                double lr = lambda.Real;
                double li = lambda.Imaginary;
                double residualPlus = (are - lr * re + li * im).L2Norm() + (aim - lr * im - li * re).L2Norm();
                double residualMinus = (are - lr * re - li * im).L2Norm() + (aim - lr * im + li * re).L2Norm();
                double sign = residualPlus <= residualMinus ? 1.0 : -1.0;
                _vectors[j] = ToComplex(re, im, sign);
                _vectors[j + 1] = ToComplex(re, im, -sign);
                j++;
            }
        }

        public int Dimension => _vectors.Length;

        public Vector<Complex> Eigenvector(int n)
        {
            return new Vector<Complex>((Complex[])_vectors[n].Clone());
        }

        private static Complex[] ToComplex(MathVector re, MathVector im, double imSign)
        {
            var result = new Complex[re.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new Complex(re[i], im == null ? 0.0 : imSign * im[i]);
            }
            return result;
        }
    }
}
