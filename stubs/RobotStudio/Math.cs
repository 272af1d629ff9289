// Stand-in for the host's (RobotStudio-like CAD host) math types: rigid frames and vectors, only what MultiMove calls.

namespace DRAVEVIO.Robotics.Math
{
    public struct Vector3
    {
        public double x;
        public double y;
        public double z;

        public Vector3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(Vector3 v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }
    }

    public struct Matrix4
    {
        private Vector3 m_x;
        private Vector3 m_y;
        private Vector3 m_z;
        public Vector3 t;

        public Matrix4(Vector3 translation, Vector3 eulerZYX)
        {
            m_x = m_y = m_z = new Vector3();
            t = translation;
            EulerZYX = eulerZYX;
        }

        public Vector3 EulerZYX
        {
            get
            {
                if (System.Math.Abs(m_x.z) > 1 - 1e-12)
                {
                    return new Vector3(0, -System.Math.Sign(m_x.z) * System.Math.PI / 2, System.Math.Atan2(-m_y.x, m_y.y));
                }
                return new Vector3(System.Math.Atan2(m_y.z, m_z.z), System.Math.Asin(-m_x.z), System.Math.Atan2(m_x.y, m_x.x));
            }
            set
            {
                double ca = System.Math.Cos(value.x), sa = System.Math.Sin(value.x);
                double cb = System.Math.Cos(value.y), sb = System.Math.Sin(value.y);
                double cc = System.Math.Cos(value.z), sc = System.Math.Sin(value.z);
                m_x = new Vector3(cc * cb, sc * cb, -sb);
                m_y = new Vector3(cc * sb * sa - sc * ca, sc * sb * sa + cc * ca, cb * sa);
                m_z = new Vector3(cc * sb * ca + sc * sa, sc * sb * ca - cc * sa, cb * ca);
            }
        }

        public static Matrix4 operator *(Matrix4 a, Matrix4 b)
        {
            Matrix4 m = new Matrix4();
            m.m_x = a.Rotate(b.m_x);
            m.m_y = a.Rotate(b.m_y);
            m.m_z = a.Rotate(b.m_z);
            m.t = a.Rotate(b.t);
            m.t.x += a.t.x;
            m.t.y += a.t.y;
            m.t.z += a.t.z;
            return m;
        }

        public void InvertRigid()
        {
            Vector3 x = m_x, y = m_y, z = m_z;
            m_x = new Vector3(x.x, y.x, z.x);
            m_y = new Vector3(x.y, y.y, z.y);
            m_z = new Vector3(x.z, y.z, z.z);
            t = new Vector3(-Dot(x, t), -Dot(y, t), -Dot(z, t));
        }

        public Matrix4 Inverse()
        {
            Matrix4 m = this;
            m.InvertRigid();
            return m;
        }

        private Vector3 Rotate(Vector3 v)
        {
            return new Vector3(m_x.x * v.x + m_y.x * v.y + m_z.x * v.z,
                               m_x.y * v.x + m_y.y * v.y + m_z.y * v.z,
                               m_x.z * v.x + m_y.z * v.y + m_z.z * v.z);
        }

        private static double Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }
    }
}
