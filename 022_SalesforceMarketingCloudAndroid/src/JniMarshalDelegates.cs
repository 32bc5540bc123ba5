using System;

internal delegate void _JniMarshal_PPLLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);

internal delegate void _JniMarshal_PPLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);

internal delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

internal delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);

internal delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);

internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);

internal delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);
